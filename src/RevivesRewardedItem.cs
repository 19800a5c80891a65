/*
 * Banner that slides into view to announce a revives reward and then slides back out on its own.
 * Show captures the resting position and computes the shown one. ShowAnimation jumps to the shown
 * position and tweens back with iTween. Hide cancels the tween and restores the resting position.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using InfiniteRunner.Game;

public class RevivesRewardedItem : MonoBehaviour
{
    const float _MOVE_DURATION = 0.5f;
    const float _MOVE_OUT_DELAY = 2.5f;


    Text _revivesText;

    float _hiddenPositionY;
    float _displayPositionY;


    public void Init()
    {
        _revivesText = transform.Find("RevivesPanel/RevivesText").GetComponent<Text>();
    }

    public void Show()
    {
        // The current local Y becomes the hidden position, so Show must run while the banner is at
        // rest; Hide restores it for the next Show. With y 0 and height 120, the banner shows at
        // -120.
        _hiddenPositionY = transform.localPosition.y;
        _displayPositionY = _hiddenPositionY - GetComponent<RectTransform>().rect.height;
        // The amount shown is the reward granted in RewardButtonsItem.
        _revivesText.text = Singleton<LanguageManager>.Instance.GetLanguageText("You earned") + " " + DataManager.REVIVES_FOR_VIDEO;
    }

    public void Hide()
    {
        Vector3 position = transform.localPosition;
        position.y = _hiddenPositionY;
        transform.localPosition = position;
        iTween.Stop(gameObject);
    }

    public void ShowAnimation()
    {
        Vector3 position = transform.localPosition;
        position.y = _displayPositionY;
        transform.localPosition = position;
        _MoveOut();
    }

    /// <summary>
    /// Any running tween is stopped first, so a second reward restarts the 2.5 s wait before the
    /// 0.5 s slide back.
    /// </summary>
    void _MoveOut()
    {
        iTween.Stop(gameObject);
        Hashtable parameters = new Hashtable();
        parameters.Add("y", _hiddenPositionY);
        parameters.Add("islocal", true);
        parameters.Add("delay", _MOVE_OUT_DELAY);
        parameters.Add("time", _MOVE_DURATION);
        parameters.Add("easetype", "easeInOutQuad");
        iTween.MoveTo(gameObject, parameters);
    }
}
