/*
 * Shows the shield, revive and coin counts and keeps them current through DataManager and
 * PlayerController events. Init fixes the mode: current-run mode shows this run's coins and tracks
 * the shield-ready state, while the other mode shows stored totals. Show subscribes and Hide or
 * OnDestroy unsubscribe the same handlers, chosen by the mode. AnimateCoinsEarned counts the coin
 * label up from the pre-run total to the new total.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class CurrentResourcesItem : MonoBehaviour
{
	public const float COINS_ANIMATION_DELAY	= 0.2f;
	public const float COINS_ANIMATION_DURATION	= 1.5f;

	/// <summary>
	/// Set only in Init; Show, Hide and OnDestroy all branch on it, so the same handlers are added
	/// and removed.
	/// </summary>
	private bool _currentRunOnly;

	private Text _shieldsText;
	private Text _revivesText;
	private Text _coinsText;
	private Image _shieldsIcon;

	private Color _enabledColor;
	private Color _disabledColor;

	public void Init(bool currentRunOnlyIn = false)
	{
		_currentRunOnly		= currentRunOnlyIn;
		// Each lookup is made under the previous element, so the hierarchy must nest exactly along
		// these paths.
		_revivesText		= transform.Find("RevivesIcon/RevivesText").GetComponent<Text>();
		_shieldsIcon		= _revivesText.transform.Find("ShieldsIcon").GetComponent<Image>();
		_shieldsText		= _shieldsIcon.transform.Find("ShieldsText").GetComponent<Text>();
		_coinsText			= _shieldsText.transform.Find("CoinsIcon/CoinsText").GetComponent<Text>();

		_enabledColor	= new Color(1, 1, 1, 1);
		// Same colour at about half alpha (128/255), used for the inactive shield icon.
		_disabledColor	= new Color(1, 1, 1, 0.5019608f);
	}

	/// <summary>
	/// Guarded so that destruction after either singleton is gone does not throw; removing a
	/// handler that was never added is harmless.
	/// </summary>
	private void OnDestroy()
	{
		if (DataManager.instance != null)
		{
			DataManager.instance.OnConsumableAmountChanged -= _HandleConsumableAmountChanged;
			DataManager.instance.OnTotalRevivesChanged -= _HandleTotalRevivesChanged;

			if (_currentRunOnly == true)
			{
				DataManager.instance.OnLevelPrimaryCoinsChanged	-= _HandleLevelCoinsChanged;
				DataManager.instance.OnLevelSecondaryCoinsChanged -= _HandleLevelRevivesChanged;
			}
			else
			{
				DataManager.instance.OnTotalPrimaryCoinsChanged -= _HandleTotalCoinsChanged;
			}
		}

		if (PlayerController.instance != null)
		{
			PlayerController.instance.OnShieldEnabled -= _HandleShieldEnabled;
			PlayerController.instance.OnShieldDisabled -= _HandleShieldDisabled;
		}
	}

	public void Show()
	{
		_shieldsText.text		= DataManager.instance.GetConsumableAmount("Shield").ToString();
		_UpdateRevivesAmount();

		// Show adds handlers without removing any first, so each Show must be paired with a Hide
		// to avoid duplicate updates.
		DataManager.instance.OnConsumableAmountChanged += _HandleConsumableAmountChanged;
		DataManager.instance.OnTotalRevivesChanged += _HandleTotalRevivesChanged;

		if (_currentRunOnly == true)
		{
			_coinsText.text = DataManager.instance.GetLevelCoins(true).ToString();
			DataManager.instance.OnLevelPrimaryCoinsChanged	+= _HandleLevelCoinsChanged;
			DataManager.instance.OnLevelSecondaryCoinsChanged += _HandleLevelRevivesChanged;

			// In current-run mode the icon is opaque while shieldReady is true.
			if (PlayerController.instance.shieldReady == true)
			{
				_shieldsIcon.color	= _enabledColor;
			}
			else
			{
				_shieldsIcon.color	= _disabledColor;
			}
		}
		else
		{
			_coinsText.text = DataManager.instance.GetTotalCoins(true).ToString();
			DataManager.instance.OnTotalPrimaryCoinsChanged += _HandleTotalCoinsChanged;
		}

		// Shield events are tracked in both modes; in totals mode the icon colour changes only
		// through these events.
		PlayerController.instance.OnShieldEnabled  += _HandleShieldEnabled;
		PlayerController.instance.OnShieldDisabled += _HandleShieldDisabled;
	}

	public void Hide()
	{
		// Also halts a running coin count-up.
		iTween.Stop(gameObject);

		DataManager.instance.OnConsumableAmountChanged -= _HandleConsumableAmountChanged;
		DataManager.instance.OnTotalRevivesChanged -= _HandleTotalRevivesChanged;

		if (_currentRunOnly == true)
		{
			DataManager.instance.OnLevelPrimaryCoinsChanged	-= _HandleLevelCoinsChanged;
			DataManager.instance.OnLevelSecondaryCoinsChanged -= _HandleLevelRevivesChanged;
		}
		else
		{
			DataManager.instance.OnTotalPrimaryCoinsChanged -= _HandleTotalCoinsChanged;
		}

		PlayerController.instance.OnShieldEnabled -= _HandleShieldEnabled;
		PlayerController.instance.OnShieldDisabled -= _HandleShieldDisabled;
	}

	/// <summary>
	/// Example: a total of 1500 with 300 earned this run counts from 1200 to 1500, starting 0.2 s
	/// later and running 1.5 s linearly, and each update is written to the label.
	/// </summary>
	public void AnimateCoinsEarned()
	{
		// Stops an earlier count-up so two tweens do not write the same label.
		iTween.Stop(gameObject);

		int totalCoins		= DataManager.instance.GetTotalCoins(true);
		int previousCoins	= totalCoins - DataManager.instance.GetLevelCoins(true);

		Hashtable param	= new Hashtable();
		param.Add("from"		, previousCoins);
		param.Add("to"			, totalCoins);
		param.Add("delay"		, COINS_ANIMATION_DELAY);
		param.Add("time"		, COINS_ANIMATION_DURATION);
		param.Add("easetype"	, "linear");
		param.Add("onupdate"	, "_HandleCoinsAnimationUpdate");
		param.Add("onupdatetarget", gameObject);
		iTween.ValueTo(gameObject, param);
	}

	/// <summary>
	/// In current-run mode the label shows the stored amount plus this run's amount, for example 4
	/// + 1 gives "5".
	/// </summary>
	private void _UpdateRevivesAmount()
	{
		if (_currentRunOnly == true)
		{
			_revivesText.text	= (DataManager.instance.GetTotalCoins(false) + DataManager.instance.GetLevelCoins(false)).ToString();
		}
		else
		{
			_revivesText.text	= DataManager.instance.GetTotalCoins(false).ToString();
		}
	}

	private void _HandleConsumableAmountChanged(string consumableID)
	{
		// Only the "Shield" consumable is shown, so other IDs are ignored.
		if (consumableID == "Shield")
		{
			_shieldsText.text = DataManager.instance.GetConsumableAmount("Shield").ToString();
		}
	}

	private void _HandleLevelCoinsChanged()
	{
		// Stops any count-up so an older tween does not overwrite the live value.
		iTween.Stop(gameObject);
		_coinsText.text	= DataManager.instance.GetLevelCoins(true).ToString();
	}

	private void _HandleLevelRevivesChanged()
	{
		_UpdateRevivesAmount();
	}

	private void _HandleTotalCoinsChanged()
	{
		iTween.Stop(gameObject);
		_coinsText.text		= DataManager.instance.GetTotalCoins(true).ToString();
	}

	private void _HandleTotalRevivesChanged()
	{
		_UpdateRevivesAmount();
	}

	private void _HandleShieldEnabled()
	{
		_shieldsIcon.color	= _enabledColor;
	}

	private void _HandleShieldDisabled()
	{
		_shieldsIcon.color	= _disabledColor;
	}

	//Callbacks
	private void _HandleCoinsAnimationUpdate(int value)
	{
		_coinsText.text		= value.ToString();
	}
}
