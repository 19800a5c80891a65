/*
 * HUD shown during a run. _Init finds its child widgets once by fixed paths. Show displays them
 * and subscribes to score, multiplier and countdown events, and Hide removes each subscription and
 * closes any open dialog, so Show and Hide must alternate or handlers are added twice. Each event
 * refreshes the labels from DataManager, and a run-multiplier change also plays a short scale
 * pulse on the score panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using InfiniteRunner.Game;

public class InGameView : View
{
    private const float _SCORE_ANIMATION_SCALE = 1.2f;
    private const float _SCORE_ANIMATION_DURATION = 0.5f;
    
    private CurrentResourcesItem _currentResourcesItem;
    private GameObject _scorePanel;
    private Text _scoreText;
    private Text _multiplierText;
    private Text _countdownText;
    private ActivePowerupsPanel _activePowerupsPanel;
    private WeeklyChallengeProgressItem _weeklyChallengeProgressitem;
    private HeadstartItem _headstartItem;
    private ScoreTriplerItem _scoreTriplerItem;
    private TutorialIndicatorUI _tutorialIndicatorUI;

    protected override void _Init()
    {
        base._Init();
        
        // Every path here must match the scene hierarchy; a renamed child makes Find return null
        // and the following call throw.
        _scorePanel = transform.Find("TopPanel/ScorePanel").gameObject;
        _scoreText = _scorePanel.transform.Find("ScoreText").GetComponent<Text>();
        _multiplierText = _scorePanel.transform.Find("MultiplierText").GetComponent<Text>();
        _countdownText = transform.Find("CenterPanel/Countdown").GetComponent<Text>();
		_activePowerupsPanel = transform.Find("LeftPanel/ActivePowerupsPanel").GetComponent<ActivePowerupsPanel>();
        _currentResourcesItem = transform.Find("TopPanel/CurrentResourcesItem").GetComponent<CurrentResourcesItem>();
        _weeklyChallengeProgressitem = transform.Find("TopPanel/WeeklyChallengeProgressItem").GetComponent<WeeklyChallengeProgressItem>();
        _headstartItem = transform.Find("LeftPanel/HeadstartItem").GetComponent<HeadstartItem>();
        _scoreTriplerItem = transform.Find("LeftPanel/ScoreTriplerItem").GetComponent<ScoreTriplerItem>();
		_tutorialIndicatorUI = transform.Find("CenterPanel/TutorialIndicatorUI").GetComponent<TutorialIndicatorUI>();

		_activePowerupsPanel.Init();
		_currentResourcesItem.Init(true);
		_weeklyChallengeProgressitem.Init();
		_headstartItem.Init();
		_scoreTriplerItem.Init();
		_tutorialIndicatorUI.Init();
    }

	public override void Show()
	{
		base.Show();

		gameObject.SetActive(true);
		
		_currentResourcesItem.Show();
		_weeklyChallengeProgressitem.Show();
		
		// The head-start and score-tripler offers appear only outside the tutorial.
		if(GameManager.instance.tutorialOn == false)
		{
			_headstartItem.Show();
			_scoreTriplerItem.Show();
		}
		
		_tutorialIndicatorUI.Show();

		_SetScoreText();
		_SetMultiplierText();

		DataManager.instance.OnScoreChanged += _HandleScoreChanged;
		DataManager.instance.OnFinalMultiplierChanged += _HandleFinalMultiplierChanged;
		DataManager.instance.OnRunMultiplierChanged += _HandleRunMultiplierChanged;

		GameManager.instance.OnCountdownChange += SetCountdown;

		Singleton<ViewsManager>.Instance.EnableInteraction();
	}
	
	public override void Hide()
	{
		base.Hide();

		// Stopping the tween and resetting the scale keeps an interrupted multiplier pulse from
		// leaving the panel enlarged.
		iTween.Stop(_scorePanel);
		_scorePanel.transform.localScale = Vector3.one;

		_currentResourcesItem.Hide();
		_weeklyChallengeProgressitem.Hide();
		// Called even when the tutorial kept these items hidden; their Hide does nothing unless
		// their Show ran.
		_headstartItem.Hide();
		_scoreTriplerItem.Hide();
        _tutorialIndicatorUI.Hide();

        if (DialogPanel.Instance.IsActive)
		{
            // When paused, HidePause keeps the dialog's state so it can resume; otherwise the
            // dialog is closed and reset immediately.
            if (GameManager.instance.gamePaused)
            {
				DialogPanel.Instance.HidePause();
            }
            else
            {
				DialogPanel.Instance.Hide(true);
            }
		}

		DataManager.instance.OnScoreChanged -= _HandleScoreChanged;
		DataManager.instance.OnFinalMultiplierChanged -= _HandleFinalMultiplierChanged;
		DataManager.instance.OnRunMultiplierChanged -= _HandleRunMultiplierChanged;

		GameManager.instance.OnCountdownChange -= SetCountdown;
    }

	public override void GoBack()
    {
    	// The back action pauses the game instead of leaving the view.
    	GameManager.instance.PauseGame(true);
	}

    private void _SetScoreText()
    {
        _scoreText.text = UIHelper.GenerateScoreString(DataManager.instance.GetScore());
    }

    private void _SetMultiplierText()
    {
        // The combined multiplier is (base + run) × final, padded to two characters: base 2, run 1
        // and final 1 read x03, while 12 stays x12.
        _multiplierText.text = "x" + ((DataManager.instance.scoreMultiplier + DataManager.instance.runScoreMultiplier) * DataManager.instance.scoreFinalMultiplier).ToString().PadLeft(2, '0');
    }

	public void HandlePauseButtonClicked()
	{
		GameManager.instance.PauseGame(true);
	}

	void SetCountdown()
	{
		string countdown = string.Empty;
		// A countdown of 0 blanks the label, so it shows only while counting down.
		if(GameManager.instance.pauseCountdown != 0)
		{
			countdown = GameManager.instance.pauseCountdown.ToString();
		}
		
		_countdownText.text = countdown;
	}

	private void _HandleScoreChanged()
	{
		_SetScoreText();
	}

	private void _HandleFinalMultiplierChanged()
	{
		_SetMultiplierText();
	}
	
	private void _HandleRunMultiplierChanged()
	{
		_SetMultiplierText();
		// The panel jumps to 1.2 scale and eases back to 1 over 0.5 s with easeInBack.
		_scorePanel.transform.localScale = new Vector3(_SCORE_ANIMATION_SCALE, _SCORE_ANIMATION_SCALE, 1);

        Hashtable lHashTable = new Hashtable();
        lHashTable.Add("scale", new Vector3(1, 1, 1));
		lHashTable.Add("time", _SCORE_ANIMATION_DURATION);
        lHashTable.Add("easetype", "easeInBack");
		
		iTween.ScaleTo(_scorePanel, lHashTable);
	}
}
