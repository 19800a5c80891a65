/*
 * Keeps the player's score, coins, revives and consumables for the current run and for the whole
 * game. Totals and flags are saved to PlayerPrefs. Awake resets the per-run counters and publishes
 * the static instance; Start then loads saved totals, power-up levels and consumable counts, and
 * grants starting gifts on the first launch. During a run, AddToScore, AddToCoins and Revive
 * change the run values. GameOver adds the collected coins to the score, banks the coins, updates
 * the high score and play count, and logs analytics. ResetValues clears the run values before the
 * next run. Each change raises its own event so other components can refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InfiniteRunner.Player;

namespace InfiniteRunner.Game
{
    public class DataManager : MonoBehaviour
    {
        /// <summary>
        /// Server folders and file names; this class only defines them and does not read them.
        /// </summary>
        public const string SERVER_HOST = "http://content.cdn.example/";
        public const string SERVER_GAME_DATA = "gamedata2016.txt";
        public const string SERVER_FEEDS_FOLDER = "feeds/";
        public const string SERVER_PICTURES_FOLDER = "pictures/";
        public const string SERVER_CONTESTS_FOLDER = "contests/";

        public const string URL_GARLATRO = "http://www.studio.example";
        public const string URL_JALBETIA = "https://www.facebook.com/ExamplePlayer/";
        public const string URL_SELRIVEL = "http://brand.example/";
        public const string URL_SELRIVEL_FACEBOOK = "https://www.facebook.com/ExampleBrand/";
        public const string URL_CONTEST_VOUCHER = "http://brand.example/";

        public const string URL_PRIVACY_POLICIY_EDITOR = "https://www.runnergame.example/privacypolicy";
        public const string URL_PRIVACY_POLICIY_ANDROID = "https://www.runnergame.example/privacypolicy";
        public const string URL_PRIVACY_POLICIY_IOS = "https://www.runnergame.example/privacypolicy";

        public const string URL_SUPPORT_EDITOR = "https://www.runnergame.example/support";
        public const string URL_SUPPORT_ANDROID = "https://www.runnergame.example/support";
        public const string URL_SUPPORT_IOS = "https://www.runnergame.example/support";

        public const string APP_URL_EDITOR = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID";
        public const string APP_URL_ANDROID = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID";
        public const string APP_URL_IOS = "itms-apps://itunes.apple.com/app/idYOUR_IOS_APP_ID";

        /// <summary>
        /// Fixed amounts for rewards and scoring; POINTS_FOR_COIN turns each primary coin collected
        /// into score at game over.
        /// </summary>
        public const int COINS_FOR_LIKE_US = 1000;
        public const int REVIVES_FOR_VIDEO = 3;

        public const int POINTS_FOR_COIN = 10;

		/// <summary>
		/// Added to a consumable ID to form its PlayerPrefs key, e.g. "Shield" becomes
		/// "ShieldAmount"; Start loads with the same keys.
		/// </summary>
		private const string _AMOUNT_SUFFIX = "Amount";

        private const string _STARTED_BEFORE = "StartedBefore";
        private const string _APP_RATED = "AppRated";
        private const string _LIKED_US_FACEBOOK = "LikedUsFacebook";
        private const string _PLAY_MODE = "PlayMode";

        /// <summary>
        /// Added to the base score multiplier, not multiplied, while the run multiplier power-up is
        /// active.
        /// </summary>
        private const int _RUN_SCORE_MULTIPLIER_AMOUNT = 3;

        /// <summary>
        /// Score and coin events take no arguments, so listeners read the new values through the
        /// getters; consumable events pass the ID that changed.
        /// </summary>
        public delegate void DataEvent();
        public delegate void ConsumableDataEvent(string consumableID);
		public delegate void CoinsSpendEvent(int amount);

        public event DataEvent OnScoreChanged;
        public event DataEvent OnLevelPrimaryCoinsChanged;
        public event DataEvent OnLevelSecondaryCoinsChanged;
        public event DataEvent OnTotalPrimaryCoinsChanged;
        public event DataEvent OnTotalRevivesChanged;
        public event DataEvent OnReset;
        public event DataEvent OnFinalMultiplierChanged;
        public event DataEvent OnRunMultiplierChanged;
        public event ConsumableDataEvent OnConsumableAmountChanged;
        public event ConsumableDataEvent OnConsumableBought;
		public event CoinsSpendEvent OnCoinsSpend;

        /// <summary>
        /// Set in Awake, so any access before this object's Awake finds null.
        /// </summary>
        public static DataManager instance;

        /// <summary>
        /// Base multiplier: 1 by default, 10 when all missions are done, and raised by
        /// IncreaseScoreMultiplier. ResetValues does not clear it.
        /// </summary>
        float _scoreMultiplier;
        int _scoreFinalMultiplier;
        /// <summary>
        /// Zero until ActivateRunScoreMultiplier sets it; cleared by ResetValues.
        /// </summary>
        int _runScoreMultiplier;

        float score;

        int totalCoins;
        int levelCoins;
        int totalSecondaryCoins;
        int levelSecondaryCoins;

        int nrOfRevives;
		int nrOfShieldsUsed;

        bool _hasCoinDoubler;

        /// <summary>
        /// Power-up levels loaded in Start, indexed 0 to 6.
        /// </summary>
        int[] currentPowerupLevel;

        /// <summary>
        /// Keyed by consumable ID; reading or adding to an ID that is not in the dictionary throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<string, int> _consumablesAmounts;

        float _tutorialScore;

        bool _startedBefore;
        bool _appRated;
        bool _appRateConditionsMet;
        bool _likedUsFacebook;

        string _preferredPlayMode;

        /// <summary>
        /// Sets the run counters to their starting values; saved totals are loaded later in Start.
        /// </summary>
        public void Awake()
        {
            instance = this;

            score = 0;
            levelCoins = 0;
            levelSecondaryCoins = 0;
            nrOfRevives = 0;
			nrOfShieldsUsed = 0;

            _scoreMultiplier = 1;
            _scoreFinalMultiplier = 1;
            _runScoreMultiplier = 0;

        }

        public void Start()
        {
            // Needs the missions manager to be ready by the time Start runs.
            if (Singleton<MissionsManager>.Instance.allMissionsCompleted)
            {
                _scoreMultiplier = 10;
            }

            _preferredPlayMode = PlayerPrefs.GetString(_PLAY_MODE, "PlayForPrizes");
            totalCoins = PlayerPrefs.GetInt("Coins", 0);
            totalSecondaryCoins = PlayerPrefs.GetInt("SecondaryCoins", 0);

            // The doubler flag is cached here, so AddToCoins does not read PlayerPrefs on every
            // pickup.
            _hasCoinDoubler = GetCoinDoublerBought();

            _startedBefore = PlayerPrefs.GetInt(_STARTED_BEFORE, 0) == 1;
            _likedUsFacebook = PlayerPrefs.GetInt(_LIKED_US_FACEBOOK, 0) == 1;

            // Each level is saved under "PowerUp{i}"; a level of 0 is raised to 1 when the game
            // manager enables all power-ups, and that raised value is not written back.
            currentPowerupLevel = new int[7];
            for (int i = 0; i < 7; i++)
            {
                currentPowerupLevel[i] = PlayerPrefs.GetInt(string.Format("PowerUp{0}", i), 0);
                if (currentPowerupLevel[i] == 0 && GameManager.instance.enableAllPowerUps)
                {
                    currentPowerupLevel[i] = 1;
                }
            }

            // Shield, Headstart and ScoreTripler use the same ID + "Amount" keys that
            // AddToConsumableAmount writes; "Surprise crate" is not loaded, so it starts at 0 in
            // every session.
            _consumablesAmounts = new Dictionary<string, int>()
            {
                { "Shield", PlayerPrefs.GetInt("ShieldAmount", 0) },
                { "Headstart", PlayerPrefs.GetInt("HeadstartAmount", 0) },
                { "ScoreTripler", PlayerPrefs.GetInt("ScoreTriplerAmount", 0) },
                { "Surprise crate", 0}
            };

            // First launch only: the started flag is saved at once, so these gifts are given a
            // single time.
            if (!_startedBefore)
            {
                PlayerPrefs.SetInt(_STARTED_BEFORE, 1);

                //Give some free primary coins on first time start
                totalCoins += 2000;
                PlayerPrefs.SetInt("Coins", totalCoins);

                //Give some free secondary coins on first time start
                totalSecondaryCoins += POINTS_FOR_COIN;
                PlayerPrefs.SetInt("SecondaryCoins", totalSecondaryCoins);

                //Give some free consumables on first time start
                _consumablesAmounts["Shield"] += 20;
                PlayerPrefs.SetInt("ShieldAmount", _consumablesAmounts["Shield"]);

                // One Save after all the gift writes stores them together.
                PlayerPrefs.Save();
            }

            _appRated = PlayerPrefs.GetInt(_APP_RATED, 0) == 1;
            _appRateConditionsMet = false;
        }

        #region Score
        /// <summary>
        /// Example: amount 5 with base 1, run multiplier 3 and final 2 gives 5 * (1 + 3) * 2 = 40.
        /// Passing ignoreMultipliers adds the raw amount, as GameOver does for coin points.
        /// </summary>
        public void AddToScore(float amount, bool ignoreMultipliers = false)
        {
            if (ignoreMultipliers)
            {
                score += amount;

            } else
            {
                score += amount * (_scoreMultiplier+_runScoreMultiplier) * _scoreFinalMultiplier;
            }

            if (OnScoreChanged != null)
            {
                OnScoreChanged();
            }
        }

        /// <summary>
        /// The score is kept as a float because multipliers can be fractional; it is rounded only
        /// when read.
        /// </summary>
        public int GetScore()
        {
            return Mathf.RoundToInt(score);
        }

        /// <summary>
        /// Passing false stores the current score, floored at 0. Passing true restores that stored
        /// value and raises OnScoreChanged.
        /// </summary>
        public void SetTutorialScore(bool reset)
        {
            if (reset)
            {   //reset to pre-tutorial score
                score = _tutorialScore;
                if (OnScoreChanged != null)
                {
                    OnScoreChanged();
                }
            } else
            {   //keep score for in the end
                _tutorialScore = Mathf.Max(score, 0);
            }
        }
        #endregion

        #region Level coins
        /// <summary>
        /// The doubler applies only to primary coins, so 5 coins become 10 with it. Secondary coins
        /// are added unchanged, and negative amounts are accepted, as Revive uses them to spend.
        /// </summary>
        public void AddToCoins(int amount, bool primaryCoin)
        {
            if (primaryCoin)
            {
                if (_hasCoinDoubler)
                {
                    amount *= 2;
                }

                levelCoins += amount;

                if (OnLevelPrimaryCoinsChanged != null)
                {
                    OnLevelPrimaryCoinsChanged();
                }
            }
            else
            {
                levelSecondaryCoins += amount;
                if (OnLevelSecondaryCoinsChanged != null)
                {
                    OnLevelSecondaryCoinsChanged();
                }
            }
        }

        public int GetLevelCoins(bool primaryCoin)
        {
            if (primaryCoin)
            {
                return levelCoins;
            } else
            {
                return levelSecondaryCoins;
            }
        }
        #endregion

        #region Consumables
        /// <summary>
        /// Updates the count and saves it at once. A negative amount uses items up; nothing stops
        /// the count from going below zero.
        /// </summary>
        public void AddToConsumableAmount(int amount, string consumableID, bool bought = false)
        {
            _consumablesAmounts[consumableID] += amount;
			PlayerPrefs.SetInt(consumableID + _AMOUNT_SUFFIX, _consumablesAmounts[consumableID]);
            PlayerPrefs.Save();

            //If a shield was used, increment counter
            if (consumableID == "Shield" && amount == -1)
            {
                nrOfShieldsUsed++;
            }

            if (OnConsumableAmountChanged != null)
            {
                OnConsumableAmountChanged(consumableID);
            }

            // OnConsumableBought fires only in addition to OnConsumableAmountChanged, never on its
            // own.
            if (bought && OnConsumableBought != null)
            {
                OnConsumableBought(consumableID);
            }
        }

        public int GetConsumableAmount(string consumableID)
        {
            return _consumablesAmounts[consumableID];
        }
        #endregion

        #region Total coins
        /// <summary>
        /// Changes the saved total and writes it right away. For primary coins, a negative amount
        /// also raises OnCoinsSpend with the positive amount spent, e.g. -500 reports 500.
        /// </summary>
        public void AdjustTotalCoins(int amount, bool primaryCoin)
        {
            if (primaryCoin)
            {
                totalCoins += amount;
                PlayerPrefs.SetInt("Coins", totalCoins);
                PlayerPrefs.Save();

                if (OnTotalPrimaryCoinsChanged != null)
                {
                    OnTotalPrimaryCoinsChanged();
                }

				if (amount < 0 && OnCoinsSpend != null)
				{
					OnCoinsSpend(-amount);
				}
            }
            else
            {
                // Secondary coins raise OnTotalRevivesChanged rather than a coin event.
                totalSecondaryCoins += amount;
                PlayerPrefs.SetInt("SecondaryCoins", totalSecondaryCoins);
                PlayerPrefs.Save();

                if (OnTotalRevivesChanged != null)
                {
                    OnTotalRevivesChanged();
                }
            }
            PlayerPrefs.Save();
        }

        public int GetTotalCoins(bool primaryCoin)
        {
            if (primaryCoin)
            {
                return totalCoins;
            } else
            {
                return totalSecondaryCoins;
            }
        }

        public int GetHighScore()
        {
            return PlayerPrefs.GetInt("HighScore", 0);
        }

        public int GetPlayCount()
        {
            return PlayerPrefs.GetInt("PlayCount", 0);
        }
        #endregion

        #region Game logic
        /// <summary>
        /// Secondary coins collected this run and banked totals both count toward the revive cost.
        /// </summary>
        public bool CanPurchaseRevive()
        {
            return (levelSecondaryCoins + totalSecondaryCoins >= GetReviveCost());
        }

        /// <summary>
        /// A free revive is offered only before any revive in this run, and only if a rewarded
        /// video can be shown.
        /// </summary>
        public bool CanUseFreeRevive()
        {
            return (nrOfRevives == 0 && Singleton<HeyzapManager>.Instance.IsVideoAvailable());
        }

        /// <summary>
        /// The cost doubles with each revive in a run: 1, 2, 4, 8 for the first four.
        /// </summary>
        public int GetReviveCost()
        {
            return Mathf.RoundToInt(Mathf.Pow(2, nrOfRevives));
        }

        public void Revive(bool free = false)
        {   //if paid for, spend revive points equal to cost return coins to collect

            // Spends this run's secondary coins first and takes the rest from the saved total.
            // Example: cost 4 with 1 run coin leaves the run at 0 and takes 3 from the total.
            if (!free)
            {
                int cost = GetReviveCost();
                if (cost > levelSecondaryCoins)
                {
                    cost -= levelSecondaryCoins;
                    AddToCoins(-levelSecondaryCoins, false);
                    AdjustTotalCoins(-cost, false);
                }
                else
                {
                    AddToCoins(-cost, false);
                }
            }

           
            
            // Counted for free revives too, so the next paid revive costs more and no further free
            // revive is offered.
            nrOfRevives++;
        }

        public void GameOver()
        {
            // Coin points are added without multipliers before the score is submitted: 37 coins
            // add 370.
            AddToScore(GetLevelCoins(true)*POINTS_FOR_COIN, true);

            Singleton<SocialManager>.Instance.SubmitSocialHighscore(GetScore());
            // The local high score and the server submission change only when this run beats the
            // saved high score.
            if (GetScore() > GetHighScore())
            {
                Singleton<PlayFabServerManager>.Instance.SubmitHighScore("score", GetScore());

                PlayerPrefs.SetInt("HighScore", GetScore());
            }
            {
                // Moves this run's coins into the saved totals.
                totalCoins += levelCoins;
                PlayerPrefs.SetInt("Coins", totalCoins);

                totalSecondaryCoins += levelSecondaryCoins;
                PlayerPrefs.SetInt("SecondaryCoins", totalSecondaryCoins);
                levelSecondaryCoins = 0;
            }
            int playcount = PlayerPrefs.GetInt("PlayCount", 0);
            playcount++;
            PlayerPrefs.SetInt("PlayCount", playcount);

            // One Save covers the high score, coin totals and play count written above.
            PlayerPrefs.Save();

            // Analytics
            Singleton<AnalyticsManager>.Instance.LogEvent("Game", "EndOfRun", "RevivesUsed", nrOfRevives);
            Singleton<AnalyticsManager>.Instance.LogEvent("Game", "EndOfRun", "ShieldsUsed", nrOfShieldsUsed);
            Singleton<AnalyticsManager>.Instance.LogEvent("Game", "EndOfRun", "CoinsCollected", levelCoins);
            // Needs the player controller instance to exist when the run ends.
            Singleton<AnalyticsManager>.Instance.LogEvent("Game", "EndOfRun", "Distance", (int)PlayerController.instance.totalMoveDistance);
            Singleton<AnalyticsManager>.Instance.LogEvent("Game", "EndOfRun", "Score", GetScore());
            
        }
        #endregion

        #region Misc
        /// <summary>
        /// Clears run counters, the tutorial score, the run multiplier and the rate-app flag. The
        /// base and final score multipliers and all saved data are left as they are.
        /// </summary>
        public void ResetValues()
        {   //Reset everything except user information and coins

            score = 0;
            levelCoins = 0;
            levelSecondaryCoins = 0;
            nrOfRevives = 0;
            nrOfShieldsUsed = 0;
            _tutorialScore = 0;
            _runScoreMultiplier = 0;

            _appRateConditionsMet = false;

            if (OnReset != null)
            {
                OnReset();
            }
        }

        /// <summary>
        /// Raises no event, unlike the other multiplier setters.
        /// </summary>
        public void IncreaseScoreMultiplier()
        {
            _scoreMultiplier++;
        }

        /// <summary>
        /// Used as the outer factor in AddToScore, so it scales the base and run multipliers
        /// together.
        /// </summary>
        public void SetScoreFinalMultiplier(int value)
        {
            _scoreFinalMultiplier = value;

            if (OnFinalMultiplierChanged != null)
            {
                OnFinalMultiplierChanged();
            }
        }

        public void ActivateRunScoreMultiplier()
        {   //When the score multiplier power-up was picked up
            // Sets rather than adds, so a second pickup in the same run keeps it at 3.
            _runScoreMultiplier = _RUN_SCORE_MULTIPLIER_AMOUNT;
            AudioManager.instance.PlaySoundEffect(SoundEffects.PowerUpSoundEffect);
            if (OnRunMultiplierChanged != null)
            {
                OnRunMultiplierChanged();
            }
        }

        /// <summary>
        /// Writes the flag without calling Save; it reaches disk on the next PlayerPrefs.Save.
        /// </summary>
        public void SetAppRated()
        {
            _appRated = true;
            PlayerPrefs.SetInt(_APP_RATED, 1);
        }

        public float scoreMultiplier
        {
            get { return _scoreMultiplier; }
        }

        public int scoreFinalMultiplier
        {
            get { return _scoreFinalMultiplier; }
        }

        public int runScoreMultiplier
        {
            get { return _runScoreMultiplier; }
        }

        public int GetLastLoginMethod()
        {
            return PlayerPrefs.GetInt("LastLoginMethod", 0);
        }

        public void SetLastLoginMethod(int lastLoginMethod)
        {
            PlayerPrefs.SetInt("LastLoginMethod", lastLoginMethod);
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Both submission flags default to on when nothing has been saved.
        /// </summary>
        public bool GetShouldSubmitHighScoreToPlayFab()
        {
            return PlayerPrefs.GetInt("ShouldSubmitHighScoreToPlayFab", 1) == 1;
        }

        public void SetShouldSubmitHighScoreToPlayFab(bool shouldSubmit)
        {
            PlayerPrefs.SetInt("ShouldSubmitHighScoreToPlayFab", shouldSubmit ? 1 : 0);
            PlayerPrefs.Save();
        }

        public bool GetShouldSubmitHighScoreToSocial()
        {
            return PlayerPrefs.GetInt("ShouldSubmitHighScoreToSocial", 1) == 1;
        }

        public void SetShouldSubmitHighScoreToSocial(bool shouldSubmit)
        {
            PlayerPrefs.SetInt("ShouldSubmitHighScoreToSocial", shouldSubmit ? 1 : 0);
            PlayerPrefs.Save();
        }

        public string userPassword
        {
            get { return PlayerPrefs.GetString("UserPassword"); }

            set
            {
                PlayerPrefs.SetString("UserPassword", value);
                PlayerPrefs.Save();
            }
        }
        #endregion

        #region Coin doubler
        /// <summary>
        /// Read once in Start; SetCoinDoublerBought updates the cached flag too, so the doubler
        /// applies within the same session.
        /// </summary>
        bool GetCoinDoublerBought()
        {
            return PlayerPrefs.GetInt("CoinDoublerBought", 0) == 1;
        }

        public void SetCoinDoublerBought()
        {
            PlayerPrefs.SetInt("CoinDoublerBought", 1);
            PlayerPrefs.Save();

            _hasCoinDoubler = true;
        }
        #endregion

        #region Level
        /// <summary>
        /// Read and written straight from PlayerPrefs, with no cached copy.
        /// </summary>
        public int GetCurrentLevel()
        {
            return PlayerPrefs.GetInt("CurrentLevel", 0);
        }

        public void SetCurrentLevel(int level)
        {
            PlayerPrefs.SetInt("CurrentLevel", level);
            PlayerPrefs.Save();
        }
        #endregion

        #region Tutorial
        public bool GetTutorialCompleted()
        {
            return PlayerPrefs.GetInt("TutorialCompleted", 0) == 1;
        }

        /// <summary>
        /// Turning completion off restarts the tutorial: the tutorial index goes back to 0, the
        /// boss is disabled, dialog completion is reset and a fixed character is selected in its
        /// current outfit.
        /// </summary>
        public void SetTutorialCompleted(bool completed)
        {
            GameManager.instance.tutorialOn = !completed;
            if (completed == false)
            {
                Singleton<InfiniteObjectManager>.Instance.tutorialIndex = 0;
                BossController.Instance.Disable();
                DialogCompletion.Reset();

                // Looks the character up by its language text ID and keeps that character's
                // current outfit.
                Character jalbetiaChar = Singleton<CharacterManager>.Instance.GetCharacterByLanguageTextID("Messi");
                Singleton<CharacterManager>.Instance.ChangeSelectedCharacter(jalbetiaChar, jalbetiaChar.currentOutfit);
            }

            PlayerPrefs.SetInt("TutorialCompleted", completed ? 1 : 0);

            PlayerPrefs.Save();
        }
        #endregion

        #region Facebook
        public bool GetFacebookRewardEarned()
        {
            return PlayerPrefs.GetInt("FacebookRewardEarned", 0) == 1;
        }

        public void SetFacebookRewardEarned(bool completed)
        {
            PlayerPrefs.SetInt("FacebookRewardEarned", completed ? 1 : 0);

            PlayerPrefs.Save();
        }
        #endregion

        #region Daily Surprise
        /// <summary>
        /// Every get and set reaches PlayerPrefs directly, so the value is the same across scenes
        /// and sessions.
        /// </summary>
        public int dailySurpriseCratesOpened
        {
            get { return PlayerPrefs.GetInt("DailySurpriseCratesOpened", 0); }

            set
            {
                PlayerPrefs.SetInt("DailySurpriseCratesOpened", value);
                PlayerPrefs.Save();
            }
        }
        #endregion

        #region App rated
        public bool appRated
        {
            get { return _appRated; }
        }

        /// <summary>
        /// Kept in memory only; ResetValues sets it back to false for each run.
        /// </summary>
        public bool appRateConditionsMet
        {
            get { return _appRateConditionsMet; }
            set { _appRateConditionsMet = value; }
        }
        #endregion

        #region Preferred play mode
        /// <summary>
        /// Defaults to "PlayForPrizes" when nothing has been saved; the setter writes the new value
        /// at once.
        /// </summary>
        public string preferredPlayMode
        {
            get { return _preferredPlayMode; }

            set
            {
                _preferredPlayMode = value;
                PlayerPrefs.SetString(_PLAY_MODE, _preferredPlayMode);
                PlayerPrefs.Save();
            }
        }
        #endregion

        #region Liked Facebook
        /// <summary>
        /// The setter saves the flag as 1 or 0, which Start reads back.
        /// </summary>
        public bool likedUsFacebook
        {
            get { return _likedUsFacebook; }
            
            set {
                _likedUsFacebook = value;
                PlayerPrefs.SetInt(_LIKED_US_FACEBOOK, _likedUsFacebook ? 1 : 0);
                PlayerPrefs.Save();
            }
        }
        #endregion
    }
}
