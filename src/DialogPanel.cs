/*
 * Runs the game's character dialogs in a single on-screen panel. Show opens the panel with a
 * scale-up animation and starts the first phase registered for a context. Each Advance either
 * finishes the letter-by-letter typing of the current phase or moves to the next phase. After the
 * last phase, the context's game action runs and the panel shrinks away. The typing and scaling
 * coroutines share _isActive, _fullText, the current context and a phase index, and a pause hides
 * the panel without resetting them so the dialog can resume.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Collections;
using System.Collections.Generic;

using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class DialogPanel : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the panel that awoke most recently; InGameView uses it to close the dialog
	/// when the HUD hides.
	/// </summary>
	public static DialogPanel Instance { get; private set;}

	[SerializeField] private GameObject _dialogHitArea;
	[SerializeField] private AnimationCurve _scaleUpCurve;
	[SerializeField] private AnimationCurve _scaleDownCurve;
	[SerializeField] private float _scaleUpSpeed;
	[SerializeField] private float _scaleDownSpeed;
	[SerializeField] private float _textLetterTime;
	[SerializeField] private float _fadeInTapTextTime;
	[SerializeField] private float _fadeInTapTextDelay;
	[SerializeField] private Color _panelColor;

	private RectTransform _rectTransform;
	/// <summary>
	/// Full-size scale read in Awake; ScaleRoutine multiplies it by the curve value and HidePause
	/// restores it.
	/// </summary>
	private Vector3 _localScale;

	private Text _dialogText;
	private Text _tapText;

	private DialogPhase[] _currentDialog;
	private DialogContext _currentDialogContext;
	/// <summary>
	/// Index of the next phase to play in _currentDialog, not of the one on screen; it is
	/// incremented right after a phase starts typing.
	/// </summary>
	private int _currentDialogIterator;

	/// <summary>
	/// Tracks whether a dialog is in progress, not whether the panel is visible: HidePause hides
	/// the panel but leaves this true.
	/// </summary>
	private bool _isActive;
	/// <summary>
	/// Text of the phase being typed, set when typing starts; skipping and hiding write it to the
	/// label so the whole line appears at once.
	/// </summary>
	private string _fullText;

    private Coroutine _scaleCoroutine;
    private Coroutine _animateTextCoroutine;

	private Dictionary<CharacterFace, GameObject> _characterFaceDictionary;
	private Dictionary<DialogContext, DialogPhase[]> _dialogDictionary;

	public bool IsActive
	{
		get
		{
			return _isActive;
		}
	}
	
	private void InitializeCharacterFaces()
	{
		Transform facePanel = transform.Find("FacePanel");

		// Each face added below must exist as a child of FacePanel with that exact name, or Find
		// returns null and the .gameObject access throws.
		_characterFaceDictionary = new Dictionary<CharacterFace, GameObject>(System.Enum.GetNames(typeof(CharacterFace)).Length);

		_characterFaceDictionary.Add(CharacterFace.None, facePanel.Find("None").gameObject);
		_characterFaceDictionary.Add(CharacterFace.MessiDefault, facePanel.Find("MessiDefault").gameObject);
		_characterFaceDictionary.Add(CharacterFace.MessiHappy, facePanel.Find("MessiHappy").gameObject);
		_characterFaceDictionary.Add(CharacterFace.MessiSad, facePanel.Find("MessiSad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.MessiSurprised, facePanel.Find("MessiSurprised").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss1Default, facePanel.Find("Boss1Default").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss1Happy, facePanel.Find("Boss1Happy").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss1Mad, facePanel.Find("Boss1Mad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss1Sad, facePanel.Find("Boss1Sad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss1Surprised, facePanel.Find("Boss1Surprised").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss2Default, facePanel.Find("Boss2Default").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss2Happy, facePanel.Find("Boss2Happy").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss2Mad, facePanel.Find("Boss2Mad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss2Surprised, facePanel.Find("Boss2Surprised").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss3Default, facePanel.Find("Boss3Default").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss3Happy, facePanel.Find("Boss3Happy").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss3Mad, facePanel.Find("Boss3Mad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss3Sad, facePanel.Find("Boss3Sad").gameObject);
		_characterFaceDictionary.Add(CharacterFace.Boss3Surprised, facePanel.Find("Boss3Surprised").gameObject);
	}

	private void Awake()
	{
		Instance = this;
		
		// Deactivating the object here does not stop this Awake; the rest still runs and caches
		// its references.
		SetDialogActive(false);
		
		_rectTransform = GetComponent<RectTransform>();
		
		_localScale = _rectTransform.localScale;

		_tapText = transform.Find("TapText").GetComponent<Text>();
		_dialogText = transform.Find("DialogText").GetComponent<Text>();

		_dialogDictionary = new Dictionary<DialogContext, DialogPhase[]>();
		
		InitializeCharacterFaces();
		
		InitDialogCommand.Execute();
		// Here, not in Start: the panel hides itself above, so its Start waits for the first dialog.
		Singleton<LanguageManager>.Instance.OnLanguageChanged += InitDialogCommand.Execute;
	}

	private void Start()
	{
		// Hide(true) runs on every game start, including revives, so no dialog carries over into a
		// new run.
		GameManager.instance.OnStartGame += HandleStartGame;
	}

	public void RegisterDialog(DialogContext dialogContext, DialogPhase[] dialogPhases)
	{
		// Removing first lets a context be registered again with new phases, where Add alone would
		// throw on the existing key.
		_dialogDictionary.Remove(dialogContext);
		_dialogDictionary.Add(dialogContext, dialogPhases);
	}
	
	public void Show(DialogContext dialogContext)
	{
		// Only a Show on an inactive panel makes it visible and starts the scale-up; a Show while
		// a dialog is open just restarts text for the given context.
		if(!_isActive)
		{
			_isActive = true;

			SetDialogActive(true);
			
			if(_scaleCoroutine != null)
            {
				StopCoroutine(_scaleCoroutine);
			}

			_scaleCoroutine = StartCoroutine(ScaleRoutine(_scaleUpCurve, _scaleUpSpeed, false));
		}

        // Stopping and nulling the typing coroutine first makes UpdateText take its else branch,
        // so Show always starts a phase instead of merely completing the current line.
        if (_animateTextCoroutine != null)
        {
            StopCoroutine(_animateTextCoroutine);
            _animateTextCoroutine = null;
        }

        _dialogText.text = string.Empty;

        // If dialogContext equals the open context, UpdateText keeps the phase index and continues
        // from the next phase rather than starting over.
        UpdateText(dialogContext);
	}
	
	/// <summary>
	/// Reactivates the panel after HidePause; typing and scaling are not restarted, and the label
	/// keeps the full text that HidePause wrote.
	/// </summary>
	public void ShowPause()
	{
		SetDialogActive(true);
	}
	
	public void Hide(bool instant)
	{
		if(_isActive)
		{
			_isActive = false;

            if (_animateTextCoroutine != null)
			{
                StopCoroutine(_animateTextCoroutine);
				_animateTextCoroutine = null;
			}

			// The label shows the whole line while the panel shrinks.
			_dialogText.text = _fullText;

			// An instant hide deactivates the panel now; otherwise the scale-down coroutine
			// deactivates it when its curve ends.
			if(instant)
			{
				if(_scaleCoroutine != null)
				{
					StopCoroutine(_scaleCoroutine);
					_scaleCoroutine = null;
				}

				SetDialogActive(false);
			}
			else
			{
				if(_scaleCoroutine != null)
                {
					StopCoroutine(_scaleCoroutine);
				}

				_scaleCoroutine = StartCoroutine(ScaleRoutine(_scaleDownCurve, _scaleDownSpeed, true));
			}

			// Clearing the context and index makes the next Show of any context, including the
			// same one, start from its first phase.
			_currentDialogContext = DialogContext.None;
			_currentDialogIterator = 0;

			_fullText = string.Empty;
		}
	}

	/// <summary>
	/// Hides the panel for a pause without touching _isActive, the context or the phase index, so
	/// ShowPause can bring back the same dialog. The scale is reset to full size because a stopped
	/// scale animation may have left it part way.
	/// </summary>
	public void HidePause()
	{
		if(_animateTextCoroutine != null)
		{
            StopCoroutine(_animateTextCoroutine);
			_animateTextCoroutine = null;
		}

		_dialogText.text = _fullText;

		
		if(_scaleCoroutine != null)
        {
			StopCoroutine(_scaleCoroutine);
			_scaleCoroutine = null;
		}
		
		_rectTransform.localScale = _localScale;

		SetDialogActive(false);
	}

	/// <summary>
	/// Does nothing when no dialog is open; otherwise a call during typing completes the line, and
	/// a later call moves to the next phase.
	/// </summary>
	public void Advance()
	{
		if(_isActive)
		{
            UpdateText(_currentDialogContext);
		}
	}

    private void UpdateText(DialogContext dialogContext)
    {
        // Typing is still running here, so the line is completed at once and the phase index stays
        // put; the next call takes the else branch. The tap prompt is rescheduled 0.5 s earlier
        // than after normal typing, for example after 1.0 s instead of 1.5 s for a delay of 1.5.
        if (_animateTextCoroutine != null)
        {
            StopCoroutine(_animateTextCoroutine);
			_animateTextCoroutine = null;
			_dialogText.text = _fullText;
            CancelInvoke("InvokeFadeInTapText");
            Invoke("InvokeFadeInTapText", _fadeInTapTextDelay - 0.5f);
        }
        else
        {
			CancelInvoke("InvokeFadeInTapText");
            _dialogText.text = _fullText;
            // A zero-duration fade to alpha 0 hides the tap prompt at once.
            _tapText.CrossFadeAlpha(0, 0, true);

            // None means no dialog is open, so only the prompt reset above happens.
            if (dialogContext != DialogContext.None)
			{
                if(dialogContext != _currentDialogContext)
				{
					// Throws KeyNotFoundException if the context was never registered.
					_currentDialog = _dialogDictionary[dialogContext];
					_currentDialogContext = dialogContext;
					_currentDialogIterator = 0;
				}
				
				if(_currentDialogIterator < _currentDialog.Length)
				{
					// The phase's face must be a key of the face dictionary, or this lookup
					// throws.
					SetCharacterFace(_characterFaceDictionary[_currentDialog[_currentDialogIterator].CharacterFace]);
					
					_animateTextCoroutine = StartCoroutine(AnimateTextRoutine(_currentDialog[_currentDialogIterator].Text));
					
					_currentDialogIterator++;
				}
				else
				{
					// All phases have played, so the context's game action runs and is recorded as
					// completed, using the context before it is cleared below.
					PerformDialogAction(_currentDialogContext, true);
					
					_currentDialogContext = DialogContext.None;
					
					Hide(false);
				}
			}
        }
	}

	/// <summary>
	/// Public, so callers can run a context's action with setDialogCompleted false; contexts
	/// without a case only reach the completion step.
	/// </summary>
	public void PerformDialogAction(DialogContext dialogContext, bool setDialogCompleted)
	{
		switch(dialogContext)
		{
			case DialogContext.TutorialStart:
				BossController.Instance.ScooterAway(8, false, false);
				PlayerController.instance.MountScooter();
				break;
			case DialogContext.TutorialEnd:
				BossController.Instance.FireTutorialMissile();
				BossController.Instance.ScooterAway(10, false, false);
				break;
			case DialogContext.Boss2Encounter:
			case DialogContext.Boss3Encounter:
				BossController.Instance.ScooterAway(10, true, false);
				PlayerController.instance.MountScooter();
				break;
			case DialogContext.Boss1Battle:
			case DialogContext.Boss2Battle:
			case DialogContext.Boss3Battle:
				BossController.Instance.Enable();
				PlayerController.instance.MountScooter();
				break;
			case DialogContext.Boss1Defeat:
			case DialogContext.Boss3Defeat:
				PlayerController.instance.MountScooter();
				PlayerController.instance.InvokeAction(PlayerController.instance.BossVictory, 0.5f);
				break;
		}
		
		if(setDialogCompleted)
		{
			DialogCompletion.SetDialogCompleted(dialogContext, true);
		}
	}

	private void SetCharacterFace(GameObject characterFace)
	{
		// Shows only the given face and hides all others; CharacterFace.None maps to its own
		// object, which is shown like any other face.
		foreach(GameObject face in _characterFaceDictionary.Values)
		{
			face.SetActive(face == characterFace);
		}
	}
	
	private IEnumerator ScaleRoutine(AnimationCurve scaleCurve, float speed, bool disableOnFinish)
	{
		float t = 0;

		// The time of the curve's last key is taken as its end, so the curve needs at least one
		// key. With speed 4 and a curve ending at 1, the animation takes about 0.25 s of unpaused
		// time.
		float curveTime = scaleCurve.keys[scaleCurve.length - 1].time;

		while(t < curveTime)
		{
			// t advances only while the game is unpaused, so a pause freezes the panel at its
			// current scale.
			if(GameManager.instance.gamePaused == false)
            {
				_rectTransform.localScale = _localScale * scaleCurve.Evaluate(t);
				t += Time.deltaTime * speed;
			}
			
			yield return null;
		}

		// Evaluating at the exact end after the loop makes the last frame land on the curve's
		// final value even when t overshoots it.
		_rectTransform.localScale = _localScale * scaleCurve.Evaluate(curveTime);

		if(disableOnFinish)
		{
			SetDialogActive(false);
		}

		// Clearing the handle tells Show and Hide there is no scale animation left to stop.
		_scaleCoroutine = null;
	}
	
	private IEnumerator AnimateTextRoutine(string text)
	{
		// Stored before the first frame so a skip or hide during typing can show the whole line.
		_fullText = text;

		int letterCount = 0;

		float alpha = 0;

		while(letterCount < text.Length)
		{
			if(GameManager.instance.gamePaused == false)
            {
				// Each frame draws the typed prefix, then the current letter in white at the
				// rising alpha, then the rest of the line in _panelColor, so the label always
				// holds the full line.
				_dialogText.text = text.Substring(0, letterCount) + TextUtils.ColoredText(text[letterCount].ToString(), new Color(1, 1, 1, alpha)) + (letterCount + 1 < text.Length ? TextUtils.ColoredText(text.Substring(letterCount + 1), _panelColor) : string.Empty);
				
				if(alpha < 1)
				{
					// A letter finishes once alpha reaches 1, which takes about 1 /
					// _textLetterTime seconds plus one frame; with _textLetterTime 20 that is
					// roughly 0.05 s per letter. An empty string skips the loop and schedules the
					// prompt immediately.
					alpha += _textLetterTime * Time.deltaTime;
				}
				else
				{
					alpha = 0;
					letterCount++;
				}
			}
			
			yield return null;
		}

        // The tap prompt fades in _fadeInTapTextDelay seconds after the line is fully typed;
        // UpdateText cancels this when the dialog moves on.
        Invoke("InvokeFadeInTapText", _fadeInTapTextDelay);

		_animateTextCoroutine = null;
	}

    private void InvokeFadeInTapText()
    {
		_tapText.CrossFadeAlpha(1, _fadeInTapTextTime, false);
	}

	private void SetDialogActive(bool value)
	{
		gameObject.SetActive(value);
		// The hit area is a separate object, so it must be switched together with the panel.
		_dialogHitArea.SetActive(value);
	}
	
	private void HandleStartGame(bool fromRevive)
	{
		Hide(true);
	}
}
