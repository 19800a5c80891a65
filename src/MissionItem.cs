/*
 * Shows one mission row and animates it. ShowContent binds an objective or a placeholder. MoveOut
 * pulses the checkmark, then slides the row 1000 units left. MoveIn places the row 1000 units
 * right and slides it to x = 0. Each slide sends its completion message by name to the handler
 * object passed in, so that object must define the matching method.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using InfiniteRunner.Game;

public class MissionItem : MonoBehaviour
{
	public const float CHECKMARK_ANIMATION_SCALE	= 1.2f;
	public const float CHECKMARK_ANIMATION_DURATION	= 0.5f;
	public const float CHECKMARK_ANIMATION_DELAY	= 0f;

	private const float _MOVE_DURATION				= 0.5f;
	private const float _MOVE_DELAY					= 0.5f;
	/// <summary>
	/// Offset in local units: negative for moved-out or hidden rows, positive as the start point
	/// for moving in.
	/// </summary>
	private const float _MOVE_OFFSET_X				= 1000f;

	private Text _missionText;
	private GameObject _checkbox;
	private GameObject _checkmark;
	private Objective _objective;
	/// <summary>
	/// Receives the completion message; replaced on each MoveOut or MoveIn.
	/// </summary>
	private GameObject _moveCompleteHandler;

	public void Init()
	{
		_missionText	= transform.Find("MissionText").GetComponent<Text>();
		_checkbox		= transform.Find("Checkbox").gameObject;
		_checkmark		= _checkbox.transform.Find("Checkmark").gameObject;

		_objective		= null;
		_moveCompleteHandler = null;
	}

	public void ShowContent(Objective objectiveIn)
	{
		_objective	= objectiveIn;

		if (_objective != null)
		{
			_missionText.text	= objectiveIn.GetDescription(true);
			_checkbox.SetActive(true);
			// The checkmark shows only for completed objectives.
			_checkmark.SetActive(objectiveIn.completed);
		}
		else
		{
			// A null objective shows a localized placeholder text with no checkbox.
			_missionText.text	= Singleton<LanguageManager>.Instance.GetLanguageText("Complete other missions");
			_checkbox.SetActive(false);
			_checkmark.SetActive(false);
		}
	}

	/// <summary>
	/// Parks the row off to the left at once, with no tween, and resets the checkmark scale.
	/// </summary>
	public void Hide()
	{
		iTween.Stop(gameObject);
		iTween.Stop(_checkmark);

		Vector3 position			= transform.localPosition;
		position.x					= -_MOVE_OFFSET_X;
		transform.localPosition		= position;

		_checkmark.transform.localScale	= Vector3.one;
	}

	/// <summary>
	/// Snaps x to 0 first so the slide always starts from the in-place position.
	/// </summary>
	public void MoveOut(GameObject completeHandlerIn)
	{
		iTween.Stop(gameObject);
		iTween.Stop(_checkmark);

		_moveCompleteHandler	= completeHandlerIn;

		Vector3 position		= transform.localPosition;
		position.x				= 0;
		transform.localPosition	= position;

		if (_objective != null)
		{
			_checkmark.transform.localScale	= new Vector3(CHECKMARK_ANIMATION_SCALE, CHECKMARK_ANIMATION_SCALE, 1);

			Hashtable param	= new Hashtable();
			param.Add("scale"	, Vector3.one);
			param.Add("delay"	, CHECKMARK_ANIMATION_DELAY);
			param.Add("time"	, CHECKMARK_ANIMATION_DURATION);
			param.Add("easetype", "easeInBack");
			param.Add("oncomplete", "_HandleCheckmarkAnimationCompleted");
			// Sends the checkmark tween's completion to this row, not to the checkmark, where
			// _HandleCheckmarkAnimationCompleted lives.
			param.Add("oncompletetarget", gameObject);
			iTween.ScaleTo(_checkmark, param);
		}
		else
		{
			// Placeholder rows skip the pulse and go straight to the slide.
			_HandleCheckmarkAnimationCompleted();
		}
	}

	public void MoveIn(GameObject completeHandlerIn)
	{
		iTween.Stop(gameObject);

		_moveCompleteHandler	= completeHandlerIn;

		Vector3 position		= transform.localPosition;
		position.x				= _MOVE_OFFSET_X;
		transform.localPosition	= position;

		// Activates the row in case it was inactive before moving in.
		gameObject.SetActive(true);

		Hashtable param	= new Hashtable();
		param.Add("x", 0);
		param.Add("islocal", true);
		param.Add("delay", _MOVE_DELAY);
		param.Add("time", _MOVE_DURATION);
		param.Add("easetype", "easeInOutQuad");
		param.Add("oncomplete", "_HandleMissionItemMoveInCompleted");
		param.Add("oncompletetarget", _moveCompleteHandler);
		iTween.MoveTo(gameObject, param);
	}

	/// <summary>
	/// Second stage of MoveOut: slides left after 0.5 s, then notifies the handler.
	/// </summary>
	private void _HandleCheckmarkAnimationCompleted()
	{
		Hashtable param	= new Hashtable();
		param.Add("x", -_MOVE_OFFSET_X);
		param.Add("islocal", true);
		param.Add("delay", _MOVE_DELAY);
		param.Add("time", _MOVE_DURATION);
		param.Add("easetype", "easeInOutQuad");
		param.Add("oncomplete", "_HandleMissionItemMoveOutCompleted");
		param.Add("oncompletetarget", _moveCompleteHandler);
		iTween.MoveTo(gameObject, param);
	}

	#region --- Get & Set ---

	public Objective objective
	{
		get { return _objective; }
	}

	#endregion
}
