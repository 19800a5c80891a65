/*
 * A level select screen that shows itself and re-enables input, returns to the main menu on back,
 * and exposes button handlers for loading a level index and adjusting coins.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class LevelSelectView : View
{
    public LevelSelectView()
    {
    }
    
    protected override void _Init()
    {
        base._Init();
    }

    public override void Show()
    {
        base.Show();
        
        this.gameObject.SetActive(true);
        
        Singleton<ViewsManager>.Instance.EnableInteraction();
    }

    public override void GoBack()
    {
        Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public virtual void HandleMainMenuButtonClicked()
    {
        Singleton<ViewsManager>.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public void HandleTempCheatButtonClicked(int index)
    {
        // The button's integer argument is handed on unchanged as the index.
        GameManager.instance.BackToMainMenu(index);
    }

    public void HandleCoinsAndRevivesButtonClicked()
    {
        // The same amount goes through twice, once with each value of the boolean flag.
        DataManager.instance.AdjustTotalCoins(1000000, true);
        DataManager.instance.AdjustTotalCoins(1000000, false);
    }
}
