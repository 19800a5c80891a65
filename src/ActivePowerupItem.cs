/*
 * Drives one powerup indicator: a fill image that drains from full to empty over the powerup's
 * duration, plus a blinking tint. Init must run first, because it finds the child images and
 * subscribes to the game's pause event. StartProgressAnimation loads the duration, and Update then
 * drains the fill each frame while the game is not paused. StopProgressAnimation clears the fill
 * and, for the boost type only, starts an iTween ping-pong that tints all three images between the
 * enabled and dimmed colors. The next StartProgressAnimation stops that blink and restores full
 * color.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/*
	ActivePowerupItem animates powerup usage indicator
*/
public class ActivePowerupItem : MonoBehaviour
{
	private const float _BLINK_ANIMATION_DURATION = 0.4f;

	public PowerupTypes powerupType;

	private Image _progressIndicator;
	private Image _progressFill;
	private Image _powerupIcon;
	private bool _paused;
	/// <summary>
	/// Seconds left; fill is this divided by _duration, so both are zeroed together and _duration
	/// is only nonzero while this is positive.
	/// </summary>
	private float _remainingTime;
	private float _duration;

	protected Color _enabledColor;
	protected Color _disabledColor;
	
	public void Init()
	{
		_progressIndicator = transform.Find("ProgressIndicator").GetComponent<Image>();
		_progressFill = transform.Find("ProgressIndicator/ProgressFill").GetComponent<Image>();
		_powerupIcon = transform.Find("PowerupIcon").GetComponent<Image>();

		_progressFill.fillAmount = 0;

		_paused = false;
		_remainingTime = 0;
		_duration = 0;
	
		_enabledColor = new Color(1, 1, 1);
		// Dimmed tint used at the far end of the blink: light grey at about half alpha.
		_disabledColor = new Color(200f / 255f, 200f / 255f, 200f / 255f, 128f / 255f);

		// The pause flag freezes both the drain in Update and the tint changes in
		// _HandleBlinkAnimationUpdate.
		GameManager.instance.OnPauseGame += _HandleGamePaused;
	}

	public void StartProgressAnimation()
	{
		// Stops a blink still running from a previous boost so the restarted indicator shows at
		// full color.
		_StopBlinkAnimation();

		_progressFill.fillAmount = 0;

		_duration = Singleton<PowerupsManager>.Instance.GetPowerupDuration(powerupType);
		_remainingTime = _duration;
	}

	private void Update()
	{
		// Checking remaining time first also keeps Update from dividing by a zero duration after a
		// stop.
		if (_remainingTime > 0 && !_paused)
		{
			_remainingTime -= Time.deltaTime;

			// Example: duration 10, after 2.5 seconds remaining is 7.5, so fill is 0.75; the last
			// frame can push remaining just below zero, which ends the countdown.
			_progressFill.fillAmount = _remainingTime / _duration;
		}
	}

	public void StopProgressAnimation()
	{
		_progressFill.fillAmount = 0;
		_duration = 0;
		_remainingTime = 0;

		// Hax: start blinking animation
		if (powerupType == PowerupTypes.Boost)
		{
			_StartBlinkAnimation();
		}
	}

	private void _StartBlinkAnimation()
	{
		// Clears any tween already on this object so repeated stops don't stack blink animations.
		iTween.Stop(this.gameObject);

		var blinkAnimationHashtable = new Hashtable();
		blinkAnimationHashtable.Add("from", 1f);
		blinkAnimationHashtable.Add("to", 0f);
		blinkAnimationHashtable.Add("time", _BLINK_ANIMATION_DURATION);
		blinkAnimationHashtable.Add("looptype", "pingPong");
		blinkAnimationHashtable.Add("easetype", "easeInOutQuad");
		// iTween calls this method by name on the target each frame, so renaming it silently stops
		// the tint changes.
		blinkAnimationHashtable.Add("onupdate", "_HandleBlinkAnimationUpdate");
		blinkAnimationHashtable.Add("onupdatetarget", this.gameObject);
		iTween.ValueTo(this.gameObject, blinkAnimationHashtable);
	}

	private void _StopBlinkAnimation()
	{
		iTween.Stop(this.gameObject);

		_progressIndicator.color = _enabledColor;
		_progressFill.color = _enabledColor;
		_powerupIcon.color = _enabledColor;
	}

	private void _HandleGamePaused(bool paused)
	{
		_paused = paused;		
	}

	private void _HandleBlinkAnimationUpdate(float value)
	{
		if (!_paused)
		{
			// A value of 0 gives the enabled color and 1 the dimmed one; the tween runs 1 to 0 and
			// back, 0.4 seconds each way.
			var color = Color.Lerp(_enabledColor, _disabledColor, value);
			_progressIndicator.color = color;
			_progressFill.color = color;
			_powerupIcon.color = color;
		}
	}
}
