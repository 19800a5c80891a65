/*
 * Reads the first touch each frame and turns it into player commands: a vertical swipe jumps or
 * ducks, a horizontal swipe changes lane, and two quick short taps try to raise a shield. Only one
 * swipe is accepted per touch, and lifting the finger re-arms input. GameManager turns the
 * component on and off through StartGame and GameOver, and enableControls must also be true for
 * touches to be read. In tutorial mode each recognised gesture is reported to the tutorial
 * indicator.
 */
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;

public class InputController : MonoBehaviour
{
	public static InputController instance;
	
	public bool enableControls = false;

	private Vector2 touchStartPosition;
	/// <summary>
	/// Thresholds are given for a 1080×1920 screen and scaled in Awake; on a 720×1280 screen they
	/// become 40 and about 46.7 pixels.
	/// </summary>
	private Vector2 swipeDistance = new Vector2(60f, 70f);
	private const float timeBetweenDoubleTap = 0.25f;

	/// <summary>
	/// Cleared after a swipe so one long drag cannot trigger several moves.
	/// </summary>
	private bool acceptInput;
	private int tapCount;

	private PlayerController playerController;

	public void Awake()
	{
		instance = this;
		
		swipeDistance = new Vector2((Screen.width/1080f) * swipeDistance.x, (Screen.height/1920f) * swipeDistance.y);
	}

	public void StartGame(bool fromRevive)
	{
		playerController = PlayerController.instance;

		touchStartPosition = Vector2.zero;
		acceptInput = true;
		tapCount = 0;

		// On a fresh start input stays off until the Start animation behaviour gives back control; a
		// revive enables it at once.
		enabled = fromRevive;
	}

	public void GameOver()
	{
		enabled = false;
	}
	
	public void Update()
	{
		if (enableControls && Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);

			if (touch.phase == TouchPhase.Began)
			{
				touchStartPosition = touch.position;
			}
			else if (touch.phase == TouchPhase.Moved )
			{
				if (acceptInput)
				{
					Vector2 touchEndPosition = touch.position;
					Vector2 swipeValue = touchEndPosition - touchStartPosition;

					// Movement is compared as fractions of the screen size. On a 1080×1920 screen,
					// 100 px up and 60 px across gives about 0.052 against 0.056, so it counts as
					// horizontal.
					if ((Mathf.Abs(swipeValue.y) / Screen.height) > (Mathf.Abs(swipeValue.x) / Screen.width))
					{
						if (Mathf.Abs(swipeValue.y) > swipeDistance.y)
						{
							tapCount = 0;
							if (swipeValue.y > 0)
							{
								playerController.Jump(false);
								TutorialInput(TutorialAction.Jump);
								acceptInput = false;
							}
							else if (swipeValue.y < 0)
							{
								playerController.Duck();
								TutorialInput(TutorialAction.Duck);
								acceptInput = false;
							}
						}
					}
					else if (Mathf.Abs(swipeValue.x) > swipeDistance.x)
					{
						tapCount = 0;
						playerController.ChangeSlots((swipeValue.x > 0) ? true : false);
						TutorialInput((swipeValue.x > 0) ? TutorialAction.Right : TutorialAction.Left);
						acceptInput = false;
					}
				}
			}
			else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				acceptInput = true;
				
				Vector2 touchEndPosition = touch.position;
				Vector2 swipeValue = touchEndPosition - touchStartPosition;
				// A release that stays within both thresholds counts as a tap. A second tap within
				// 0.25 s triggers DoubleTap, otherwise ResetTapCount clears the count, and swipes
				// also clear it.
				if (Mathf.Abs(swipeValue.y) <= swipeDistance.y && Mathf.Abs(swipeValue.x) <= swipeDistance.x)
				{
					CancelInvoke("ResetTapCount");
					tapCount++;
					if (tapCount >= 2)
					{
						DoubleTap();
						tapCount = 0;
					}
					else
					{
						Invoke("ResetTapCount", timeBetweenDoubleTap);
					}
				}
			}
		}
	}

	void ResetTapCount()
	{
		tapCount = 0;
	}

    void DoubleTap()
    {
		TutorialInput(TutorialAction.DoubleTap);
        // Outside the tutorial a stocked shield is required; in the tutorial it applies only when
        // the indicator is asking for a double tap, and it costs nothing there. It also needs no
        // active shield, shieldReady, and a boss that is not in its Tap or PlayerWon state.
        if ((DataManager.instance.GetConsumableAmount("Shield") > 0 && !GameManager.instance.tutorialOn) ||
        (GameManager.instance.tutorialOn && TutorialIndicatorUI.instance.currentAction == TutorialAction.DoubleTap))
        {
            if (!PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Shield) && playerController.shieldReady
            && BossController.Instance.CurrentState != BossController.State.Tap && BossController.Instance.CurrentState != BossController.State.PlayerWon)
            {
                DataManager.instance.AddToConsumableAmount(GameManager.instance.tutorialOn ? 0 : -1, "Shield", false);
                PowerupsManager.Instance.ActivatePowerup(PowerupTypes.Shield);
            }
        }
    }

    void TutorialInput(TutorialAction input)
	{
		if (GameManager.instance.tutorialOn)
		{
			TutorialIndicatorUI.instance.SetInput(input);
		}
	}
}
