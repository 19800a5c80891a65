/*
 * Builds a language picker from the child items under CenterPanel/ButtonsPanel, pairing each child
 * by position with the language manager's name list. Every item is refreshed whenever the view is
 * shown or any item is clicked, and going back opens the settings view.
 */
using System.Collections.Generic;
using UnityEngine;

public class LanguageSelectView : View
{
    private List<LanguageSelectItem> _languageSelectItems;
    
    public LanguageSelectView()
    {
    }

    protected override void _Init()
    {
        base._Init();
        
        this._languageSelectItems = new List<LanguageSelectItem>();
        List<string> languageNames = Singleton<LanguageManager>.Instance.languageNames;
        Transform buttonsPanelTransform = this.transform.Find("CenterPanel/ButtonsPanel");
        // The child count drives the loop, so languageNames needs at least as many entries as
        // there are children, and child i is labelled with name i.
        for (int i = 0; i < buttonsPanelTransform.childCount; i++)
        {
            // Each child must carry a LanguageSelectItem, or this returns null and the Init call
            // fails.
            LanguageSelectItem item = buttonsPanelTransform.GetChild(i).GetComponent<LanguageSelectItem>();
            item.Init(languageNames[i]);
            item.OnItemClicked += this._HandleLanguageSelectItemClicked;
            this._languageSelectItems.Add(item);
        }
    }

    public override void Show()
    {
        base.Show();
        
        this.gameObject.SetActive(true);
        
        foreach (LanguageSelectItem item in this._languageSelectItems)
        {
            item.UpdateDisplay();
        }
        
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    public override void GoBack()
    {
        Singleton<ViewsManager>.Instance.ShowView(SETTINGS_VIEW);
    }

    public void HandleBackButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(SETTINGS_VIEW);
    }

    /// <summary>
    /// Every item is refreshed because the handler is told nothing about which item was clicked.
    /// </summary>
    private void _HandleLanguageSelectItemClicked()
    {
        foreach (LanguageSelectItem item in this._languageSelectItems)
        {
            item.UpdateDisplay();
        }
    }
}
