/*
 * Tutorial prompt that shows an instruction text and, for swipes, an arrow sliding in the swipe
 * direction. ShowInstruction sets the text and the arrow rotation for an action. SetInput hides
 * the prompt once the player performs the current action, and Update animates the arrow and clears
 * the completion message after a timer. currentAction and targetLane are public fields set from
 * outside and read by all three. Init must run first, since it finds the arrow and text children
 * and sets the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Player;

public class TutorialIndicatorUI : MonoBehaviour
{
    public static TutorialIndicatorUI instance;
    public TutorialAction currentAction;
    public TutorialAction input;
    public float text_timer;
    public bool timer;
    /// <summary>
    /// Seconds the completion message stays up; Update compares text_timer with it while timer is
    /// set.
    /// </summary>
    public float timerlimit = 2;

    public int targetLane;

    GameObject _arrow;
    GameObject _text;

    Vector3 _startPos = Vector3.zero;
    Vector3 _startPos_last = Vector3.zero;
    Vector3 _endPos = Vector3.up * 200f;
    float _scrollSpeed = 20f;

    public void Init()
    {
        instance = this;
        // The arrow must be the first child and the text the second.
        _arrow = transform.GetChild(0).gameObject;
        _text = transform.GetChild(1).gameObject;

        Hide();
    }

    public void Show()
    {
        // Show leaves both children inactive with the arrow reset; they become visible only
        // through ShowInstruction.
        _arrow.SetActive(false);
        _text.SetActive(false);
        _arrow.transform.localEulerAngles = new Vector3(0, 0, 0);
        _arrow.transform.localPosition = _startPos;
    }

    public void Hide()
    {
        _arrow.SetActive(false);
        _text.SetActive(false);
        _arrow.transform.localEulerAngles = new Vector3(0, 0, 0);
        _arrow.transform.localPosition = _startPos;
    }

    public void SetInput(TutorialAction input)
    {
        this.input = input;

        // Input for any other action is recorded but leaves the prompt up.
        if (input == currentAction)
        {
            if (input == TutorialAction.Left || input == TutorialAction.Right)
            {
                // A lane swipe counts only once the player is in the target lane, so a swipe that
                // stops short of it keeps the prompt.
                if (PlayerController.instance.CurrentLane != targetLane)
                    return;
            }

            Hide();
        }
    }

    public void ShowInstruction(TutorialAction action)
    {
        float direction = 0;

        switch(action)
        {
            case TutorialAction.Jump:
                // Z angles assume the arrow graphic points right at 0 degrees, as Right uses 0: 90
                // is up, -90 down and -180 left.
                direction = 90;
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Swipe");
                break;
            case TutorialAction.Duck:
                direction = -90;
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Swipe");
                break;
            case TutorialAction.Left:
                // If the player is already in the target lane, nothing changes and the previous
                // text and arrow stay as they were.
                if (targetLane == PlayerController.instance.CurrentLane)
                    return;
                direction = -180;
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Swipe");
                break;
            case TutorialAction.Right:
                if (targetLane == PlayerController.instance.CurrentLane)
                    return;
                direction = 0;
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Swipe");
                break;
            case TutorialAction.DoubleTap:
                direction = 0;
                _arrow.SetActive(false);
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Double Tap");
                break;
            case TutorialAction.Completed:
                direction = 0;
                _arrow.SetActive(false);
                _text.GetComponent<Text>().text = Singleton<LanguageManager>.Instance.GetLanguageText("Tutorial Completed");
                // Starts the countdown in Update that clears this message after timerlimit
                // seconds.
                text_timer = 0;
                timer = true;
                break;
        }

        _arrow.transform.localEulerAngles = new Vector3(0, 0, direction);
        _arrow.transform.localPosition = _startPos;
        // Only the four swipe actions show the arrow.
        _arrow.SetActive(action != TutorialAction.Completed && action != TutorialAction.DoubleTap);

        _text.SetActive(true);
    }

    void Update()
    {
        if(timer)
        {
            // With the default limit of 2 at 60 frames a second, the message goes after about 120
            // frames.
            if (text_timer >= timerlimit)
            {
                timer = false;
                _text.GetComponent<Text>().text = string.Empty;
                Hide();
            }
            else
                text_timer = text_timer + Time.deltaTime;
        }

        // Start and end points follow currentAction, not the last ShowInstruction call; other
        // actions keep the previous points.
        switch (currentAction)
        {
            case TutorialAction.Jump:
                _startPos = new Vector3(0, -200f, 0);
                _endPos = new Vector3(0, 200f, 0);
                break;
            case TutorialAction.Duck:
                _startPos = new Vector3(0, 200f, 0);
                _endPos = new Vector3(0, -200f, 0);
                break;
            case TutorialAction.Left:
                _startPos = new Vector3(200, 0, 0);
                _endPos = new Vector3(-200, 0, 0);
                break;
            case TutorialAction.Right:
                _startPos = new Vector3(-200, 0, 0);
                _endPos = new Vector3(200, 0, 0);
                break;
        }

        if(_arrow)
        {
            // When the action changes, the arrow jumps to the new start instead of drifting from
            // the old path.
            if (_startPos_last != _startPos)
                _arrow.transform.localPosition = _startPos;

            if (_arrow.activeSelf)
            {
                // Each frame the arrow covers 1/20 of the gap: from -200 toward 200 it moves 20,
                // then 19. The gap shrinks 5 percent per frame and drops under 0.5 after about 131
                // frames, when the arrow loops back to the start. The speed is per frame, not per
                // second.
                _arrow.transform.localPosition += (_endPos - _arrow.transform.localPosition) / _scrollSpeed;

                if (Vector3.Distance(_arrow.transform.localPosition, _endPos) <= 0.5f)
                    _arrow.transform.localPosition = _startPos;
            }
        }

        _startPos_last = _startPos;
    }
}
