/*
 * Base for start-of-run consumable buttons that slide in from the side. Init caches the child
 * button, amount label, icon and the button's normal and disabled colours. Show records the hidden
 * and displayed positions and lets the subclass fill in its count through _SetDisplayContent.
 * After a one-second delay it slides the item in, and on arrival the item waits four seconds and
 * slides back out. Hide snaps it back to the hidden position and stops any tween.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using InfiniteRunner.Game;

public class StartGamePowerupItem : MonoBehaviour
{
	private const float _INITIAL_DISPLAY_DELAY = 1;
	private const float _MOVE_DURATION = 0.5f;
	private const float _MOVE_OUT_DELAY = 4;

	protected CanvasGroup _canvasGroup;
	protected Button _button;
	protected Text _amountText;
	protected Image _icon;
	
	private float _hiddenPositionX;
	private float _displayPositionX;

	protected Color _enabledColor;
	protected Color _disabledColor;
		
	private bool isShown;

	public void Init()
	{
        _canvasGroup = transform.GetComponent<CanvasGroup>();
		_button = transform.Find("Button").GetComponent<Button>();
		_amountText = _button.transform.Find("AmountText").GetComponent<Text>();
		_icon = _button.transform.Find("Icon").GetComponent<Image>();
		
		_enabledColor = _button.colors.normalColor;
		_disabledColor = _button.colors.disabledColor;
	}

	public void Show()
	{
		// The current x becomes the hidden position, and one item width further right the
		// displayed one; Hide restores this x, so later Shows read the same value.
		_hiddenPositionX = transform.localPosition.x;
		_displayPositionX = _hiddenPositionX + GetComponent<RectTransform>().rect.width;
		
		_SetDisplayContent();
		_ToggleInteractable(true);

        // When the previous view was the pause view, the item is not slid in again and stays at
        // the hidden position Hide left it at.
        if(Singleton<ViewsManager>.Instance.lastView.name != "PauseView")
        {
			_MoveIn(_INITIAL_DISPLAY_DELAY);
		}

		isShown = true;
	}
	
	public void Hide()
	{
		if(isShown)
		{
			Vector3 localPos =  transform.localPosition;
			localPos.x = _hiddenPositionX;
			transform.localPosition = localPos;
			
			iTween.Stop(gameObject);
			isShown = false;
		}
	}
	
	protected virtual void _SetDisplayContent()
	{
	}
	
	protected void _ShowEnabled()
	{
		_button.interactable = true;
		_icon.color = _enabledColor;
		_amountText.color = _enabledColor;
	}
	
	protected void _ShowDisabled()
	{
		_button.interactable = false;
		_icon.color = _disabledColor;
		_amountText.color = _disabledColor;
	}
	
	protected void _ToggleInteractable(bool interactable)
	{
		// This is separate from button.interactable: subclasses turn raycasts off after a click so
		// the sliding item can't be pressed again.
		_canvasGroup.blocksRaycasts = interactable;
	}
	
	private void _MoveIn(float delay)
    {
        // Stopping first keeps an earlier slide from competing with this one.
        iTween.Stop(gameObject);
        
        Hashtable lHashtable = new Hashtable();
        lHashtable.Add("x", _displayPositionX);
        lHashtable.Add("islocal", true);
        lHashtable.Add("delay", delay);
        lHashtable.Add("time", _MOVE_DURATION);
        lHashtable.Add("easetype", "easeInOutQuad");
        // On arrival _HandleMoveInCompleted starts the slide out, so with these constants the item
        // is fully in from about 1.5 s to 5.5 s after Show and gone by 6 s.
        lHashtable.Add("oncomplete", "_HandleMoveInCompleted");
        lHashtable.Add("oncompletetarget", gameObject);
        
        iTween.MoveTo(gameObject, lHashtable);
    }

    protected void _MoveOut(float delay)
    {
        iTween.Stop(gameObject);
        
        Hashtable lHashtable = new Hashtable();
        lHashtable.Add("x", _hiddenPositionX);
        lHashtable.Add("islocal", true);
        lHashtable.Add("delay", delay);
        lHashtable.Add("time", _MOVE_DURATION);
        lHashtable.Add("easetype", "easeInOutQuad");
        
        iTween.MoveTo(gameObject, lHashtable);
    }
    
    void _HandleMoveInCompleted()
    {
        _MoveOut(_MOVE_OUT_DELAY);
    }
}
