/*
 * Slides a banner down by its own height showing an objective's description, holds it, slides it
 * back and then raises OnDisplayCompleted. Init must run before Show so the text child is found.
 * iTween oncomplete callbacks, looked up by method name on this GameObject, chain the show, hide
 * and completion steps.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MissionCompletedItem : MonoBehaviour 
{
    private const float _MOVE_DURATION = 0.5f;
    private const float _MOVE_OUT_DELAY = 1.5f;

    private Text _missionText;

    private float _hiddenPositionY;
    private float _displayPositionY;

    public event MissionCompletedDisplayEvent OnDisplayCompleted;
    public delegate void MissionCompletedDisplayEvent();

    public void Init()
    {
        _missionText = transform.Find("MissionText").GetComponent<Text>();
    }

    public void Show(Objective objective)
    {
        _hiddenPositionY = transform.localPosition.y;
        // Example: at local y 0 with a rect height of 80, the banner moves to -80 and later
        // returns to 0.
        _displayPositionY = _hiddenPositionY - GetComponent<RectTransform>().rect.height;

        iTween.Stop(gameObject);

        _missionText.text = objective.GetDescription(false);

        Hashtable ht = new Hashtable();
        ht.Add("y", _displayPositionY);
        ht.Add("islocal", true);
        ht.Add("time", _MOVE_DURATION);
        ht.Add("easetype", "easeInOutQuad");
        // iTween finds these handlers by these strings, so renaming _HandleShowCompleted or
        // _HandleHideCompleted breaks the chain.
        ht.Add("oncomplete", "_HandleShowCompleted");
        ht.Add("oncompletetarget", gameObject);

        iTween.MoveTo(gameObject, ht);
    }

    public void _HandleShowCompleted()
    {
        Hashtable ht = new Hashtable();
        ht.Add("y", _hiddenPositionY);
        ht.Add("islocal", true);
        // The banner stays shown for 1.5 s before the move out begins.
        ht.Add("delay", _MOVE_OUT_DELAY);
        ht.Add("time", _MOVE_DURATION);
        ht.Add("easetype", "easeInOutQuad");
        ht.Add("oncomplete", "_HandleHideCompleted");
        ht.Add("oncompletetarget", gameObject);

        iTween.MoveTo(gameObject, ht);
    }

    public void _HandleHideCompleted()
    {
        if (OnDisplayCompleted != null)
            OnDisplayCompleted();
    }

}
