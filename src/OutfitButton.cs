/*
 * Shows one outfit slot on the character screen: Init labels it with its number, ShowForOutfit
 * binds an outfit and sets its status icons and highlight, and a click plays the UI sound and
 * passes the bound outfit to subscribers.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutfitButton : MonoBehaviour
{
	public delegate void OutfitButtonEvent(Outfit Outfit);
	public event OutfitButtonEvent OnOutfitButtonClicked;

	private Outfit _outfit;
	private GameObject _statusIconCoins;
	private GameObject _statusIconRevives;
	private GameObject _statusIconSelected;
	private GameObject _highlight;

	public void Init(int number)
	{
		_outfit = null;

		_statusIconCoins = transform.Find("StatusIconCoins").gameObject;
		_statusIconRevives = transform.Find("StatusIconRevives").gameObject;
		_statusIconSelected = transform.Find("StatusIconSelected").gameObject;
		_highlight = transform.Find("Highlight").gameObject;

		transform.Find("OutfitText").GetComponent<Text>().text = number.ToString();
	}

	public void ShowForOutfit(Outfit outfit, bool showHighlighted)
	{
		_outfit = outfit;

		// Bought outfits show at most the selected icon; unbought ones show the icon of the
		// currency they cost.
		if (_outfit.bought)
		{
			_statusIconCoins.SetActive(false);
			_statusIconRevives.SetActive(false);

			if (_outfit.selected)
			{
				_statusIconSelected.SetActive(true);
			}
			else
			{
				_statusIconSelected.SetActive(false);
			}
		}
		else
		{
			_statusIconSelected.SetActive(false);

			if (_outfit.priceInPrimaryCoins)
			{
				_statusIconCoins.SetActive(true);
				_statusIconRevives.SetActive(false);
			}
			else
			{
				_statusIconCoins.SetActive(false);
				_statusIconRevives.SetActive(true);
			}
		}

		_highlight.SetActive(showHighlighted);
	}

	public void HandleOutfitButtonClicked()
	{
		InfiniteRunner.Game.AudioManager.instance.PlayUIButtonSoundEffect();

		if (OnOutfitButtonClicked != null)
		{
			// _outfit is null until ShowForOutfit runs, so a click before then passes null.
			OnOutfitButtonClicked(_outfit);
		}
	}
}
