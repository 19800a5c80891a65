/*
 * Fills the results panel. Show writes the score, base score, coins and bonus as text, picks face
 * sprites for the selected outfit, and chooses the default or highscore icon. ShowAnimatedResults
 * then counts the coins up from zero and, on a highscore, plays a sound and scales in the
 * highscore label. Hide stops the tweens and resets the label to hidden.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ResultsItem : MonoBehaviour
{
    /// <summary>
    /// Delay and duration, in seconds, of the scale-in for the new highscore label.
    /// </summary>
    private const float _NEW_HIGHSCORE_ANIMATION_DELAY = 0.7f;
    private const float _NEW_HIGHSCORE_ANIMATION_DURATION = 0.7f;

    private Text _scoreNameText;
    private Text _scoreValueText;
    private Text _newHighscoreText;

    private Text _baseScoreNameText;
    private Text _baseScoreValueText;

    private Text _coinsText;
    private Text _coinsBonusNameText;
    private Text _coinsBonusValueText;

    private GameObject _defaultIcon;
    private GameObject _newHighscoreIcon;

    /// <summary>
    /// Read in pairs, with the even index as the default face and the odd index as the highscore
    /// face. Pairs 2–3, 4–5 and 6–7 cover the three outfit groups checked in Show, and 0–1 covers
    /// every other outfit.
    /// </summary>
    [SerializeField]
    private Sprite[] _faceSprites;

    /// <summary>
    /// Outfit ID whose sprites were last applied. It lets Show skip sprite swaps when the outfit
    /// has not changed.
    /// </summary>
    private string _localCharID;

    public void Init()
    {
        this._scoreNameText = this.transform.Find("ResultsPanel/ScoreNameText").GetComponent<Text>();
        this._scoreValueText = this.transform.Find("ResultsPanel/ScoreValueText").GetComponent<Text>();
        this._newHighscoreText = this.transform.Find("ResultsPanel/NewHighscoreText").GetComponent<Text>();

        this._baseScoreNameText = this.transform.Find("ResultsPanel/BaseScoreNameText").GetComponent<Text>();
        this._baseScoreValueText = this.transform.Find("ResultsPanel/BaseScoreValueText").GetComponent<Text>();

        this._coinsText = this.transform.Find("ResultsPanel/CoinsPanel/CoinsText").GetComponent<Text>();
        this._coinsBonusNameText = this.transform.Find("ResultsPanel/CoinsBonusNameText").GetComponent<Text>();
        this._coinsBonusValueText = this.transform.Find("ResultsPanel/CoinsBonusValueText").GetComponent<Text>();

        this._defaultIcon = this.transform.Find("ResultsPanel/DefaultIcon").gameObject;
        this._newHighscoreIcon = this.transform.Find("ResultsPanel/NewHighscoreIcon").gameObject;

        // The label and icon stay hidden until Show or ShowAnimatedResults decides on a highscore.
        this._newHighscoreText.gameObject.SetActive(false);
        this._newHighscoreIcon.SetActive(false);

        this._localCharID = "Jalbetia Outfit Jalbetia";
    }

    public void Show()
    {
        this._scoreNameText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Score");
        this._newHighscoreText.text = Singleton<LanguageManager>.Instance.GetLanguageText("New highscore");

        this._baseScoreNameText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Base score");
        this._coinsBonusNameText.text = Singleton<LanguageManager>.Instance.GetLanguageText("Coins bonus");

        int coinsEarned = InfiniteRunner.Game.DataManager.instance.GetLevelCoins(true);
        // The bonus is coins times POINTS_FOR_COIN, and the base score is the total minus the
        // bonus. For example, if the constant were 10, a score of 1200 with 30 coins gives a bonus
        // of 300 and a base of 900.
        int bonusScore = coinsEarned * InfiniteRunner.Game.DataManager.POINTS_FOR_COIN;

        this._scoreValueText.text = InfiniteRunner.Game.DataManager.instance.GetScore().ToString();
        // The final coin count is set here and then overwritten from 0 upward by the tween in
        // ShowAnimatedResults.
        this._coinsText.text = coinsEarned.ToString();
        this._baseScoreValueText.text = (InfiniteRunner.Game.DataManager.instance.GetScore() - bonusScore).ToString();
        this._coinsBonusValueText.text = bonusScore.ToString();

        string newCharID = Singleton<CharacterManager>.Instance.selectedCharacter.currentOutfit.GetID();
        // Sprites are reassigned only when the selected outfit's ID differs from the cached one.
        // If the first outfit shown matches the initial cached ID, the sprites set in the scene
        // are kept.
        if (this._localCharID != newCharID)
        {
            Sprite defaultSprite = this._defaultIcon.GetComponent<Image>().sprite;
            Sprite highscoreSprite = this._newHighscoreIcon.GetComponent<Image>().sprite;

            // All three outfits of a group share one sprite pair. Any ID not listed falls through
            // to pair 0–1.
            if (newCharID == "Boss_1 Outfit_1" || newCharID == "Boss_1 Outfit_2" || newCharID == "Boss_1 Outfit_3")
            {
                defaultSprite = this._faceSprites[2];
                highscoreSprite = this._faceSprites[3];
            }
            else if (newCharID == "Boss_2 Outfit_1" || newCharID == "Boss_2 Outfit_2" || newCharID == "Boss_2 Outfit_3")
            {
                defaultSprite = this._faceSprites[4];
                highscoreSprite = this._faceSprites[5];
            }
            else if (newCharID == "Boss_3 Outfit_1" || newCharID == "Boss_3 Outfit_2" || newCharID == "Boss_3 Outfit_3")
            {
                defaultSprite = this._faceSprites[6];
                highscoreSprite = this._faceSprites[7];
            }
            else
            {
                defaultSprite = this._faceSprites[0];
                highscoreSprite = this._faceSprites[1];
            }

            this._defaultIcon.GetComponent<Image>().sprite = defaultSprite;
            this._newHighscoreIcon.GetComponent<Image>().sprite = highscoreSprite;

            this._localCharID = newCharID;
        }	

        // The check uses >=, so a score equal to the stored highscore (for example, 500 and 500)
        // shows the highscore icon.
        if (InfiniteRunner.Game.DataManager.instance.GetScore() >= InfiniteRunner.Game.DataManager.instance.GetHighScore())
        {
            this._defaultIcon.SetActive(false);
            this._newHighscoreIcon.SetActive(true);
        }
        else
        {
            this._defaultIcon.SetActive(true);
            this._newHighscoreIcon.SetActive(false);
        }
    }

    public void ShowAnimatedResults()
    {
        // Stops any running tween on this object, so a repeated call does not stack a second coin
        // count.
        iTween.Stop(this.gameObject);

        int coinsEarned = InfiniteRunner.Game.DataManager.instance.GetLevelCoins(true);

        int coinsFrom = 0;
        Hashtable coinsParamsHash = new Hashtable();
        coinsParamsHash.Add("from", coinsFrom);
        coinsParamsHash.Add("to", coinsEarned);
        coinsParamsHash.Add("delay", 0.2f);
        coinsParamsHash.Add("time", 1.5f);
        coinsParamsHash.Add("easetype", "linear");
        // iTween calls _HandleCoinsAnimationUpdate by name on the target object with each tweened
        // value.
        coinsParamsHash.Add("onupdate", "_HandleCoinsAnimationUpdate");
        coinsParamsHash.Add("onupdatetarget", this.gameObject);
        iTween.ValueTo(this.gameObject, coinsParamsHash);

        if (InfiniteRunner.Game.DataManager.instance.GetScore() >= InfiniteRunner.Game.DataManager.instance.GetHighScore())
        {
            this._newHighscoreText.gameObject.SetActive(true);
            // Starting from zero scale lets the easeOutBack tween to one pop the label in after
            // the delay.
            this._newHighscoreText.transform.localScale = Vector3.zero;

            InfiniteRunner.Game.AudioManager.instance.PlaySoundEffect(InfiniteRunner.Game.SoundEffects.Highscore);

            Hashtable highscoreAnimationHash = new Hashtable();
            highscoreAnimationHash.Add("scale", Vector3.one);
            highscoreAnimationHash.Add("delay", _NEW_HIGHSCORE_ANIMATION_DELAY);
            highscoreAnimationHash.Add("time", _NEW_HIGHSCORE_ANIMATION_DURATION);
            highscoreAnimationHash.Add("easetype", "easeOutBack");
            iTween.ScaleTo(this._newHighscoreText.gameObject, highscoreAnimationHash);
        }
    }

    public void Hide()
    {
        iTween.Stop(this.gameObject);

        // Restores the label to full scale and hides it, leaving it in the state Init set up.
        this._newHighscoreText.transform.localScale = Vector3.one;
        this._newHighscoreText.gameObject.SetActive(false);
    }

    private void _HandleCoinsAnimationUpdate(int value)
    {
        this._coinsText.text = value.ToString();
    }
}
