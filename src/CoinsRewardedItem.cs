/*
 * Banner that slides in to announce the like-us coin reward. Show records the rest position and a
 * shown position one panel-height lower, then sets the text. ShowAnimation snaps the banner to the
 * shown position and tweens it back after a pause. Hide snaps it back and cancels any running
 * tween.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class CoinsRewardedItem : MonoBehaviour {

    private const float _MOVE_DURATION = 0.5f;
    private const float _MOVE_OUT_DELAY = 2.5f;

    private Text _coinsText;
    
    private float _hiddenPositionY;
    private float _displayPositionY;

    public void Init() {
        _coinsText = transform.Find("CoinsPanel/CoinsText").GetComponent<Text>();
    }

    public void Show() {
        _hiddenPositionY = transform.localPosition.y;
        // The shown y is the rest y minus the panel height, e.g. rest y 100 with height 80 gives
        // 20. The rest y is read live, so Show must run while the banner is at rest.
        _displayPositionY = _hiddenPositionY - GetComponent<RectTransform>().rect.height;
        // The amount is the like-us reward that GoldShopView grants.
        _coinsText.text = LanguageManager.Instance.GetLanguageText("You earned") + " " + InfiniteRunner.Game.DataManager.COINS_FOR_LIKE_US;
    }

    public void Hide() {
        Vector3 positionVector = transform.localPosition;
        positionVector.y = _hiddenPositionY;
        transform.localPosition = positionVector;
        iTween.Stop(gameObject);
    }

    public void ShowAnimation() {
        Vector3 positionVector = transform.localPosition;
        positionVector.y = _displayPositionY;
        transform.localPosition = positionVector;
        _MoveOut();
    }

    #region Private Methods
    private void _MoveOut() {
        iTween.Stop(gameObject);
        Hashtable iTweenArgs = new Hashtable();
        iTweenArgs.Add("y", _hiddenPositionY);
        iTweenArgs.Add("islocal", true);
        iTweenArgs.Add("delay", _MOVE_OUT_DELAY);
        iTweenArgs.Add("time", _MOVE_DURATION);
        iTweenArgs.Add("easetype", "easeInOutQuad");
        iTween.MoveTo(gameObject, iTweenArgs);
    }
    #endregion
}
