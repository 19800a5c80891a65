/*
 * Drives the missions screen. _Init finds the current-missions item by a fixed child path and
 * initialises it. Show activates the view, shows that item and re-enables interaction through
 * ViewsManager, while Hide hides the item. The back action and the main-menu button both switch to
 * the main menu view, and the weekly challenge button switches to that view.
 */
using UnityEngine;

public class MissionsView : View 
{
    // ************************************************************ Properties ************************************************************
    //
    // Private
    // 
    private CurrentMissionsItem _currentMissionsItem;
    private GameObject _bottomPanel;


    // ************************************************************ Methods ************************************************************
    //
    // Init
    // 
    protected override void _Init()
    {
        base._Init();

        // _Init has to run before Show or Hide, because both use this reference; if the child is
        // renamed, this line throws.
        _currentMissionsItem = transform.Find("CenterPanel/CurrentMissionsItem").GetComponent<CurrentMissionsItem>();
        _currentMissionsItem.Init();

        _bottomPanel = transform.Find("BottomPanel").gameObject;
    }

    // 
    // General
    // 
    public override void Show()
    {
        base.Show();

        gameObject.SetActive(true);

        _currentMissionsItem.Show();

        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    public override void Hide()
    {
        base.Hide();

        _currentMissionsItem.Hide();
    }

    public override void GoBack()
    {
        Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
    }

    // 
    // Callback calls 
    // 
    public void HandleMainMenuButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public void HandleWeeklyChallengeButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(WEEKLY_CHALLENGE_VIEW);
    }
}
