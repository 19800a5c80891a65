/*
 * Progress tab for the weekly challenge that slides in from the side to show collected pickups and
 * slides back out after a pause. Show records positions and subscribes to the manager's
 * pickup-change event, which Hide and OnDestroy remove. Every change restarts the slide-in with no
 * delay. The slide-out is chained to the slide-in through iTween's oncomplete callback.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class WeeklyChallengeProgressItem : MonoBehaviour
{
    const float _INITIAL_DISPLAY_DELAY = 1.5f;
    const float _MOVE_DURATION = 0.5f;
    const float _MOVE_OUT_DELAY = 1.5f;


    Text _progressText;

    float _hiddenPositionX;
    float _displayPositionX;


    public void Init()
    {
        _progressText = transform.Find("ProgressText").GetComponent<Text>();
    }

    protected void OnDestroy()
    {
        // Reads Instance only while the manager exists, so teardown does not go through Instance
        // once it is gone.
        if(Singleton<WeeklyChallengeManager>.Exists())
        {
            Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged -= _HandleCollectedPickupsAmountChanged;
        }
    }

    public void Show()
    { 
        _hiddenPositionX = transform.localPosition.x;
        // This tab moves right by its width: hidden x -150 and width 150 give 0.
        _displayPositionX = _hiddenPositionX + GetComponent<RectTransform>().rect.width;
        Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged += _HandleCollectedPickupsAmountChanged;

        // The delayed opening slide is skipped when coming back from the pause view.
        if (Singleton<ViewsManager>.Instance.lastView.name != "PauseView")
        {
            _MoveIn(_INITIAL_DISPLAY_DELAY);
        }
    }

    public void Hide()
    {
        Vector3 position = transform.localPosition;
        position.x = _hiddenPositionX;
        transform.localPosition = position;
        iTween.Stop(gameObject);
        Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged -= _HandleCollectedPickupsAmountChanged;
    }

    void _MoveIn(float delay)
    {
        // Stopping the tween also drops a pending slide-out, so a burst of pickups keeps the tab
        // up until 1.5 s after the last slide-in ends.
        iTween.Stop(gameObject);
        _progressText.text = Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount + "/" + 20;
        Hashtable parameters = new Hashtable();
        parameters.Add("x", _displayPositionX);
        parameters.Add("islocal", true);
        parameters.Add("delay", delay);
        parameters.Add("time", _MOVE_DURATION);
        parameters.Add("easetype", "easeInOutQuad");
        // iTween calls the method with this name on oncompletetarget, so the string must match the
        // method's name.
        parameters.Add("oncomplete", "_HandleMoveInCompleted");
        parameters.Add("oncompletetarget", gameObject);
        iTween.MoveTo(gameObject, parameters);
    }

    void _HandleCollectedPickupsAmountChanged()
    {
        _MoveIn(0);
    }

    void _HandleMoveInCompleted()
    {
        Hashtable parameters = new Hashtable();
        parameters.Add("x", _hiddenPositionX);
        parameters.Add("islocal", true);
        parameters.Add("delay", _MOVE_OUT_DELAY);
        parameters.Add("time", _MOVE_DURATION);
        parameters.Add("easetype", "easeInOutQuad");
        iTween.MoveTo(gameObject, parameters);
    }
}
