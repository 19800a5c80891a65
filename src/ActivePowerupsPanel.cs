/*
 * Keeps one ActivePowerupItem per powerup type, taken from this panel's children, and shows,
 * orders and hides them in response to the powerups manager's events. Init must run before any
 * event, because it initializes and hides each child and then subscribes. Activated items move to
 * the last sibling position and deactivated ones to the first. Boost is handled apart: after
 * deactivation its item stays visible and blinking until the player controller reports that the
 * booster ended.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/*
	ActivePowerupsPanel animates powerups usages indicators
*/
public class ActivePowerupsPanel : MonoBehaviour
{
	private Dictionary<PowerupTypes, ActivePowerupItem> _activePowerupItems;

	public void Init()
	{
		_activePowerupItems = new Dictionary<PowerupTypes, ActivePowerupItem>();

		// Every child needs an ActivePowerupItem with a distinct type; a missing component gives
		// null, and a repeated type makes Add throw.
		for (int i = 0; i < transform.childCount; ++i)
		{
			var activePowerupItem = transform.GetChild(i).GetComponent<ActivePowerupItem>();
			activePowerupItem.Init();
			activePowerupItem.gameObject.SetActive(false);

			_activePowerupItems.Add(activePowerupItem.powerupType, activePowerupItem);
		}

		Singleton<PowerupsManager>.Instance.OnPowerupActivated += _HandlePowerupActivated;
		Singleton<PowerupsManager>.Instance.OnPowerupDeactivated += _HandlePowerupDeactivated;
	}

	private void _HandlePowerupActivated(PowerupTypes powerupType)
	{
		var duration = Singleton<PowerupsManager>.Instance.GetPowerupDuration(powerupType);

		// Powerups with no duration get no indicator.
		if (duration > 0)
		{
			// Throws if no child item was set up for this type.
			var activePowerupItem = _activePowerupItems[powerupType];
			activePowerupItem.gameObject.SetActive(true);
			activePowerupItem.StartProgressAnimation();
			activePowerupItem.transform.SetAsLastSibling();

			if (powerupType == PowerupTypes.Boost)
			{
				// One-shot handler that removes itself when the booster ends, which is what
				// finally hides the boost item.
				PlayerController.instance.OnBoosterDeactivation += HandleBoosterDeactivation;
			}
		}
	}

	private void _HandlePowerupDeactivated(PowerupTypes powerupType)
	{
		var activePowerupItem = _activePowerupItems[powerupType];
		activePowerupItem.StopProgressAnimation();

		// Boost stays shown here so its blink, started by StopProgressAnimation, remains visible.
		if (powerupType != PowerupTypes.Boost)
		{
			activePowerupItem.gameObject.SetActive(false);
			activePowerupItem.transform.SetAsFirstSibling();
		}
	}

	private void HandleBoosterDeactivation()
	{
		PlayerController.instance.OnBoosterDeactivation -= HandleBoosterDeactivation;
		var activePowerupItem = _activePowerupItems[PowerupTypes.Boost];
		activePowerupItem.gameObject.SetActive(false);
		activePowerupItem.transform.SetAsFirstSibling();
	}
}
