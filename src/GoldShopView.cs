/*
 * Coin shop screen. _Init finds the layout nodes and builds one row for each consumable,
 * upgradable and skip-mission entry from the shop manager, with every row's selection wired to one
 * handler. Show refreshes every row, hides skip-mission rows that have no mission, localizes the
 * button texts and shows the like-us panel until the like is recorded. Hide resets the rows,
 * clears the selection and scrolls back to the top. The like-us reward takes two steps: the button
 * click sets a waiting flag and opens the page, and the next regain of application focus pays out.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class GoldShopView : View {

    private ScrollRect _scrollRect;
    private CurrentResourcesItem _currentResourcesItem;

    private List<ConsumableShopItem> _consumableShopItems;
    private List<UpgradableShopItem> _upgradableShopItems;
    private List<SkipMissionShopItem> _skipMissionShopItems;
    private ShopItem _selectedShopItem;

    private Text _getScooterButtonText;
    private Text _getScooterButtonSubtext;

    private Transform _likeUsFacebookPanel;
    private Text _likeUsFacebookButtonText;
    private Text _likeUsFacebookButtonSubtext;

    private CoinsRewardedItem _coinsRewardedItem;

    private GameObject _bottomPanel;

    /// <summary>
    /// Set by the like-us click and consumed by the next focus gain. Show clears it, so reopening
    /// the view drops a pending reward.
    /// </summary>
    private bool _waitingForFocus;

    protected override void _Init() {
        base._Init();

        _waitingForFocus = false;

        _scrollRect = transform.Find("CenterPanel").GetComponent<ScrollRect>();
        // Rows are parented under these three panels. The paths must match the prefab hierarchy,
        // or Find returns null and the following calls throw.
        Transform consumablesPanel = _scrollRect.transform.Find("ScrollContent/ConsumablesPanel");
        Transform upgradablesPanel = _scrollRect.transform.Find("ScrollContent/UpgradablesPanel");
        Transform skipMissionsPanel = _scrollRect.transform.Find("ScrollContent/SkipMissionsPanel");
        _getScooterButtonText = _scrollRect.transform.Find("ScrollContent/GetScooterButton/Text").GetComponent<Text>();
        _getScooterButtonSubtext = _scrollRect.transform.Find("ScrollContent/GetScooterButton/Subtext").GetComponent<Text>();
        _likeUsFacebookPanel = _scrollRect.transform.Find("ScrollContent/LikeUsFacebookPanel");
        _likeUsFacebookButtonText = _likeUsFacebookPanel.Find("LikeUsFacebookButton/Text").GetComponent<Text>();
		_likeUsFacebookButtonSubtext = _likeUsFacebookPanel.Find("LikeUsFacebookButton/SubtextPanel/Subtext").GetComponent<Text>();

        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _currentResourcesItem.Init(false);

        _coinsRewardedItem = transform.Find("TopPanel/CoinsRewardedItem").GetComponent<CoinsRewardedItem>();
        _coinsRewardedItem.Init();

        _bottomPanel = transform.Find("BottomPanel").gameObject;

        _consumableShopItems = new List<ConsumableShopItem>();
        foreach (Consumable consumable in ShopManager.Instance.consumables) {
            // Each entry gets a freshly instantiated row prefab. SetParent with false keeps the
            // prefab's local layout instead of keeping its world position.
            ConsumableShopItem consumableShopItem = ResourcesManager.Instance.GetResourceInstance("UI/Views/Shop/ConsumableShopItem").GetComponent<ConsumableShopItem>();
            consumableShopItem.Init(consumable);
            consumableShopItem.transform.SetParent(consumablesPanel, false);
            // All rows report to one selection handler, which lets that handler keep a single
            // expanded row.
            consumableShopItem.OnSelected += _HandleShopItemSelected;
            _consumableShopItems.Add(consumableShopItem);
        }

        _upgradableShopItems = new List<UpgradableShopItem>();
        foreach (Upgradable upgradable in ShopManager.Instance.upgradables) {
            UpgradableShopItem upgradableShopItem = ResourcesManager.Instance.GetResourceInstance("UI/Views/Shop/UpgradableShopItem").GetComponent<UpgradableShopItem>();
            upgradableShopItem.Init(upgradable);
            upgradableShopItem.transform.SetParent(upgradablesPanel, false);
            upgradableShopItem.OnSelected += _HandleShopItemSelected;
            _upgradableShopItems.Add(upgradableShopItem);
        }

        _skipMissionShopItems = new List<SkipMissionShopItem>();
        foreach (SkipMission skipMission in ShopManager.Instance.skipMissions) {
            SkipMissionShopItem skipMissionShopItem = ResourcesManager.Instance.GetResourceInstance("UI/Views/Shop/SkipMissionShopItem").GetComponent<SkipMissionShopItem>();
            skipMissionShopItem.Init(skipMission);
            skipMissionShopItem.transform.SetParent(skipMissionsPanel, false);
            skipMissionShopItem.OnSelected += _HandleShopItemSelected;
            _skipMissionShopItems.Add(skipMissionShopItem);
        }
    }

    public override void Show() {
        base.Show();
        gameObject.SetActive(true);

        _currentResourcesItem.Show();
        // Show captures the banner's rest position, and Hide has already returned the banner
        // there, so the capture stays correct.
        _coinsRewardedItem.Show();

        foreach (ConsumableShopItem consumableShopItem in _consumableShopItems) {
            consumableShopItem.Show();
        }

        foreach (UpgradableShopItem upgradableShopItem in _upgradableShopItems) {
            upgradableShopItem.Show();
        }

        foreach (SkipMissionShopItem skipMissionShopItem in _skipMissionShopItems) {
            // Rows with no current mission are deactivated instead of shown, so the list holds
            // only missions that can be skipped.
            if (skipMissionShopItem.HasMission()) {
                skipMissionShopItem.gameObject.SetActive(true);
                skipMissionShopItem.Show();
            }
            else {
                skipMissionShopItem.gameObject.SetActive(false);
            }
        }

        // Labels are localized again on every Show, so a language change takes effect the next
        // time the view opens.
        _getScooterButtonText.text = LanguageManager.Instance.GetLanguageText(LanguageTextIDs.GET_A_REAL_SCOOTER).ToUpper();
        _getScooterButtonSubtext.text = LanguageManager.Instance.GetLanguageText("Open webshop");

        // The panel stays visible until likedUsFacebook is set, which in this view only the focus
        // handler does.
        bool showLikeUsFacebook = !DataManager.instance.likedUsFacebook;
        if (showLikeUsFacebook) {
            _likeUsFacebookPanel.gameObject.SetActive(true);
            _likeUsFacebookButtonText.text = LanguageManager.Instance.GetLanguageText("Like us on facebook").ToUpper();
            // The localized text is formatted with the like-us reward as argument {0}.
            _likeUsFacebookButtonSubtext.text = string.Format(LanguageManager.Instance.GetLanguageText("Get like us reward"), DataManager.COINS_FOR_LIKE_US);
        }
        else {
            _likeUsFacebookPanel.gameObject.SetActive(false);
        }

        _waitingForFocus = false;
        ViewsManager.Instance.EnableInteraction();
    }

    public override void Hide() {
        base.Hide();

        _currentResourcesItem.Hide();
        _coinsRewardedItem.Hide();

        foreach (ConsumableShopItem consumableShopItem in _consumableShopItems) {
            consumableShopItem.Hide();
        }

        foreach (UpgradableShopItem upgradableShopItem in _upgradableShopItems) {
            upgradableShopItem.Hide();
        }

        foreach (SkipMissionShopItem skipMissionShopItem in _skipMissionShopItems) {
            skipMissionShopItem.Hide();
        }

        _selectedShopItem = null;
        // A vertical normalized position of 1 is the top of the scroll area, so the next Show
        // starts scrolled to the top.
        _scrollRect.verticalNormalizedPosition = 1.0f;
    }

    private void OnApplicationFocus(bool focus) {
        // A return to focus after the like button grants the reward once. The flag is cleared
        // first, so later focus changes grant nothing.
        if (focus && _waitingForFocus) {
            _waitingForFocus = false;
            DataManager.instance.likedUsFacebook = true;
            // The banner is animated after the coins are added, and its text already shows the
            // same reward amount, set in Show.
            DataManager.instance.AdjustTotalCoins(DataManager.COINS_FOR_LIKE_US, true);
            _coinsRewardedItem.ShowAnimation();
        }
    }

    /// <summary>
    /// Back navigation and the main menu button lead to the same view.
    /// </summary>
    public override void GoBack() {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    #region Click Events
    public void HandleMainMenuButtonClicked() {
        ViewsManager.Instance.ShowView(MAIN_MENU_VIEW);
    }

    public void HandleIAPShopButtonClicked() {
        ViewsManager.Instance.ShowView(IAP_SHOP_VIEW);
    }

    public void HandleGetScooterButtonClicked() {
        Application.OpenURL("http://webshop.example/");
    }

    public void HandleLikeUsFacebookButtonClicked() {
        // The panel is hidden at once, so a second tap cannot start another wait; the reward
        // itself waits for focus to return.
        _likeUsFacebookPanel.gameObject.SetActive(false);
        _waitingForFocus = true;
        Application.OpenURL("https://www.facebook.com/ExampleBrandPage/");
    }

    /// <summary>
    /// Toggles the selection: tapping the expanded row collapses it, and tapping another row
    /// collapses the old one and expands the new one. E.g. selecting A expands A, selecting B
    /// collapses A and expands B, and selecting B again collapses B and leaves nothing selected.
    /// </summary>
    private void _HandleShopItemSelected(ShopItem shopItem) {
        if (_selectedShopItem == shopItem) {
            _selectedShopItem.Collapse();
            _selectedShopItem = null;
        }
        else {
            if (_selectedShopItem != null) {
                _selectedShopItem.Collapse();
            }
            _selectedShopItem = shopItem;
            _selectedShopItem.Expand();
        }
    }
    #endregion
}
