/*
 * Base UI row for a buyable item. Init caches child elements and the icon, and Show fills title,
 * price and description. The row animates between 100 and 160 preferred height through iTween
 * value tweens. A click raises OnSelected so the parent view decides which row expands, and Init
 * must run before any other member uses the cached references.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using InfiniteRunner.Game;

public class ShopItem : MonoBehaviour
{
	public delegate void ShopItemEvent(ShopItem shopItem);

	public event ShopItemEvent OnSelected;

	private const float _HEIGHT_CHANGE_DURATION = 0.1f;
	private const float _COLLAPSED_HEIGHT = 100f;
	private const float _EXPANDED_HEIGHT = 160f;

	private Buyable _buyable;
	private LayoutElement _layoutElement;
	protected Text _titleText;
	protected Text _priceText;
	protected Text _descriptionText;
	protected Button _buyButton;
	private Transform _loadingIndicator;
	private GameObject _expandIcon;
	private GameObject _collapseIcon;

	public void Init(Buyable buyableIn)
	{
		_buyable = buyableIn;
		
		_layoutElement = GetComponent<LayoutElement>();
		_titleText = transform.Find("TitleText").GetComponent<Text>();
		_descriptionText = transform.Find("DescriptionText").GetComponent<Text>();
		_buyButton = transform.Find("BuyButton").GetComponent<Button>();
		_priceText = _buyButton.transform.Find("PriceText").GetComponent<Text>();
		_loadingIndicator = _buyButton.transform.Find("Loading");
		_expandIcon = transform.Find("ExpandIcon").gameObject;
		_collapseIcon = transform.Find("CollapseIcon").gameObject;
		
		// Show the item icon
		Transform iconHolder = transform.Find("IconHolder");
		// The icon is instantiated from the buyable's path and parented without keeping world
		// position, so it takes the holder's local layout.
		GameObject icon = Singleton<ResourcesManager>.Instance.GetResourceInstance(_buyable.iconPath);
		icon.transform.SetParent(iconHolder, false);

		_ShowCollapsed();
	}


	
	public virtual void Show()
	{
		_titleText.text = _buyable.GetTitle();
        SetPrice();
		_descriptionText.text = _buyable.GetDescription();
	}

    protected void SetPrice() {
        string price = _buyable.GetPriceText();
        _priceText.text = price;
        // Uses Unity's object truth test, so a row without a Loading child skips this step.
        if (_loadingIndicator)
        {
            // The indicator stays visible while the price is null or empty, meaning no market
            // price has arrived yet.
            _loadingIndicator.gameObject.SetActive(string.IsNullOrEmpty(price));
        }
    }
	
	public virtual void Hide()
	{
		// Stops any running height tween so it cannot overwrite the collapsed height set next.
		iTween.Stop(gameObject);
		_ShowCollapsed();
	}
	
	public virtual void UpdateBuyability()
	{

	}

	public void Expand()
	{
		iTween.Stop(gameObject);
		Hashtable args = new Hashtable();
		args.Add("from", 0f);
		args.Add("to", 1f);
		args.Add("time", _HEIGHT_CHANGE_DURATION);
		args.Add("easetype", "easeInQuad");
		// iTween calls these handlers by name on the target GameObject, so renaming them breaks
		// the animation without a compile error.
		args.Add("onupdate", "_HandleHeightChangeValueUpdated");
		args.Add("onupdatetarget", gameObject);
		args.Add("oncomplete", "_HandleExpandCompleted");
		args.Add("oncompletetarget", gameObject);
		// The description and the icon swap appear only when the tween completes, through
		// _ShowExpanded.
		iTween.ValueTo(gameObject, args);
	}

	public void Collapse()
	{
		// The description and icons switch at once, but the height is left as is so the tween can
		// shrink it from expanded.
		_ShowCollapsed(false);
		iTween.Stop(gameObject);
		Hashtable args = new Hashtable();
		args.Add("from", 1f);
		args.Add("to", 0f);
		args.Add("time", _HEIGHT_CHANGE_DURATION);
		args.Add("easetype", "easeInQuad");
		args.Add("onupdate", "_HandleHeightChangeValueUpdated");
		args.Add("onupdatetarget", gameObject);
		args.Add("oncomplete", "_HandleCollapseCompleted");
		args.Add("oncompletetarget", gameObject);
		iTween.ValueTo(gameObject, args);
	}

	private void _ShowExpanded()
	{
		_layoutElement.preferredHeight = _EXPANDED_HEIGHT;
		_descriptionText.gameObject.SetActive(true);
		_expandIcon.SetActive(false);
		_collapseIcon.SetActive(true);
	}

	private void _ShowCollapsed(bool updateHeight = true)
	{
		if(updateHeight)
			_layoutElement.preferredHeight = _COLLAPSED_HEIGHT;
		_descriptionText.gameObject.SetActive(false);
		_expandIcon.SetActive(true);
		_collapseIcon.SetActive(false);
	}

	public void HandleShopItemClicked()
	{
		// No handler may be attached, so the event is raised only when one is.
		if(OnSelected != null)
			OnSelected(this);
	}

	private void _HandleHeightChangeValueUpdated(float newValue)
	{
		// Maps tween progress to height. For example, 0.5 gives 100 + 60 × 0.5 = 130.
		_layoutElement.preferredHeight = _COLLAPSED_HEIGHT + (_EXPANDED_HEIGHT - _COLLAPSED_HEIGHT) * newValue;
	}

	private void _HandleExpandCompleted()
	{
		_ShowExpanded();
	}

	private void _HandleCollapseCompleted()
	{
	}

    public virtual void OnMarketPurchase() {
    }
}
