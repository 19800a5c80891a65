/*
 * Coordinates a run's lifecycle: starting or reviving, reacting to obstacle hits, ending the run,
 * restarting or going back to the menu, and pausing with a three-step resume countdown. Two shared
 * flags, gameActive and gamePaused, gate collisions, game-over handling and the application pause
 * and focus callbacks. Each transition is broadcast through events, so other components (the
 * player animation freezes its animator on OnPauseGame) react without being called directly. A hit
 * during play calls GameOver with waitForFrame true, which finishes after the frame ends and opens
 * the revive popup; a revive goes back through StartGame with fromRevive true.
 */
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using UnityEngine;

namespace InfiniteRunner.Game
{
    public class GameManager : MonoBehaviour
    {
        public delegate void GenericHandler();

        public delegate void StartHandler(bool fromRevive);

        public delegate void PauseHandler(bool paused);

        public delegate void GameOverHandler(GameOverType type);

        public delegate void GameEvent();


        /// <summary>
        /// Set in Awake; InputController and PlayerAnimation reach this component through it.
        /// </summary>
        public static GameManager instance;

        public bool enableAllPowerUps;
        public bool runInBackground;
        /// <summary>
        /// Stays true from PauseGame(true) through the whole resume countdown, and is cleared only
        /// when SetPause(false) runs at the countdown's end or RestartGame clears it.
        /// </summary>
        [HideInInspector] public bool gamePaused = false;

        
        /// <summary>
        /// Set by StartGame and cleared by GameOver; obstacle hits, collision-driven game overs and
        /// the application pause and focus callbacks are ignored while it is false.
        /// </summary>
        private bool gameActive;
        private PlayerController playerController;
        private DataManager dataManager;
        private AudioManager audioManager;
        private InputController inputController;
        /// <summary>
        /// Records that the player had already paused when focus was lost, so regaining focus keeps
        /// the pause view instead of starting the countdown.
        /// </summary>
        private bool resumePaused;

        public event GenericHandler OnBackToMenu;
        public event GenericHandler OnCountdownChange;
        public event PauseHandler OnPauseGame;
        public event StartHandler OnStartGame;
        public event GameOverHandler OnEndGame;
        public event GameEvent OnRunCompleted;
        public event GameEvent OnBossDefeated;
        public Color spaceCameraBackgroundColor = new Color();
        [SerializeField] ParticleSystem _speedParticles;

        /// <summary>
        /// Seconds left in the resume countdown, from 3 down to 0, where 0 means no countdown is
        /// showing; OnCountdownChange is raised after each change.
        /// </summary>
        [HideInInspector] public int pauseCountdown = 3;

        [HideInInspector] public bool tutorialOn = false;
        Vector3 _tutorialCheckpoint;
        public Vector3 TutorialCheckpoint { get => _tutorialCheckpoint; set => _tutorialCheckpoint = value; }
        int _checkpointID;
        public int TutorialCheckpointID { get => _checkpointID; set => _checkpointID = value; }

        GameObject _boss = null;

        public void Awake()
        {
            instance = this;
            Application.targetFrameRate = 60;
            // GameObject.Find only returns active objects, so the boss must be active when this
            // runs; Start hides it afterwards.
            _boss = GameObject.Find("BossBattle");
        }

        public void Start()
        {
            dataManager = DataManager.instance;
            audioManager = AudioManager.instance;
            inputController = InputController.instance;
            Application.runInBackground = runInBackground;

            tutorialOn = false;
            // A player who has not finished the tutorial starts in tutorial mode at its first
            // step.
            if (DataManager.instance.GetTutorialCompleted() == false) {
                tutorialOn = true;
                InfiniteObjectManager.Instance.tutorialIndex = 0;
            }
            playerController = PlayerController.instance;
            audioManager.PlayBackgroundMusic(true, BackgroundMusic.Menu);
            _speedParticles.Stop();
            _speedParticles.Clear();
            _boss.SetActive(false);
        }

        /// <summary>
        /// With fromRevive false it also shows the in-game view and records the contest. With
        /// fromRevive true it leaves both as they are, and in tutorial mode it also leaves the
        /// music alone, whereas outside the tutorial the Normal track is started in either case.
        /// </summary>
        public void StartGame(bool fromRevive, ContestItem currentContest = null)
        {
            gameActive = true;
            inputController.StartGame(fromRevive);
            if (!fromRevive)
            {
                ViewsManager.Instance.ShowView("InGameView");
                ContestsManager.Instance.currentContest = currentContest;
            }

            if (tutorialOn)
            {
                if (!fromRevive)
                {
                    audioManager.PlayBackgroundMusic(true, BackgroundMusic.Normal);
                }
            }
            else
            {
                audioManager.PlayBackgroundMusic(true, BackgroundMusic.Normal);
            }

            audioManager.PlayAmbientSounds(true);
            audioManager.PlaySoundEffect(SoundEffects.StartGameSoundEffect);
            playerController.StartGame();
            playerController.gameObject.GetComponent<Collider>().enabled = true;

            // The hit that ended the run called StopFight whenever the boss was not Disabled, so a
            // revive during the Missile state restarts the fight coroutine.
            if (fromRevive && BossController.Instance.CurrentState == BossController.State.Missile)
            {
                BossController.Instance.StartCoroutine(BossController.Instance.StartFight());
            }

            OnStartGame?.Invoke(fromRevive);
            // Starting clears any countdown left over from a pause, and the event lets the
            // countdown display reset.
            pauseCountdown = 0;
            OnCountdownChange?.Invoke();
            _speedParticles.Play();
        }

        public bool IsGameActive()
        {
            return gameActive;
        }

        /// <summary>
        /// With an active shield the hit is absorbed and the run goes on. Otherwise the player
        /// reacts, the run ends as HitCamera or JumpObstacle, and any boss fight stops. The early
        /// return makes repeated contacts from one crash count once.
        /// </summary>
        public void ObstacleCollision(Collision info, bool flyToCamera = false)
        {
            if (!gameActive) return;

            if (PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Shield))
            {
                PlayerController.instance.CollisionWithShield(info);
            }
            else
            {
                PlayerController.instance.ObstacleCollision(info);
                if (flyToCamera)
                {
                    GameOver(GameOverType.HitCamera, true);
                }
                else
                {
                    GameOver(GameOverType.JumpObstacle, true);
                }

                if (BossController.Instance.CurrentState != BossController.State.Disabled)
                {
                    BossController.Instance.StopFight();
                }
            }
        }

        /// <summary>
        /// Same rules as the overload above, for hits that come without Collision data.
        /// </summary>
        public void ObstacleCollision(bool flyToCamera = false)
        {
            if (!gameActive) return;

            if (PowerupsManager.Instance.IsPowerupActive(PowerupTypes.Shield))
            {
                PlayerController.instance.CollisionWithShield();
            }
            else
            {
                PlayerController.instance.ObstacleCollision();
                if (flyToCamera)
                {
                    GameOver(GameOverType.HitCamera, true);
                }
                else
                {
                    GameOver(GameOverType.JumpObstacle, true);
                }

                if (BossController.Instance.CurrentState != BossController.State.Disabled)
                {
                    BossController.Instance.StopFight();
                }
            }
        }

        public void CoinCollected(int coinValue, bool primaryCoin)
        {
            dataManager.AddToCoins(coinValue, primaryCoin);
        }

        /// <summary>
        /// Runs in two phases. With waitForFrame true it does nothing once the run is inactive,
        /// tells the player and defers the rest to WaitForFrameGameOver. With false it always runs:
        /// input, music and particles stop and OnEndGame is raised. The deferred call arrives after
        /// gameActive is already false, which is why the guard applies only when waitForFrame is
        /// true.
        /// </summary>
        public void GameOver(GameOverType gameOverType, bool waitForFrame)
        {
            if (!gameActive && waitForFrame) return;

            gameActive = false;

            if (waitForFrame)
            {
                playerController.GameOver(gameOverType);
                StartCoroutine(WaitForFrameGameOver(gameOverType));
            }
            else
            {
                inputController.GameOver();

                if (playerController.enabled)
                {
                    playerController.GameOver(gameOverType);
                }

                audioManager.PlayBackgroundMusic(false, BackgroundMusic.Normal);

                // A Quit, such as the one RestartGame issues from the pause menu, ends without the
                // game-over sound.
                if (gameOverType != GameOverType.Quit)
                {
                    audioManager.PlaySoundEffect(SoundEffects.GameOverSoundEffect);
                }

                _speedParticles.Stop();
                _speedParticles.Clear();

                // The analytics label joins the first level piece's name, its block variant's name
                // or "Empty", and the game-over type; a piece named A with no variant ending in
                // JumpObstacle gives "A.Empty.JumpObstacle".
                LevelPiece levelPiece = InfiniteObjectManager.Instance.FirstLevelPiece;
                string blockVariant = levelPiece.currentBlockVariant != null
                    ? levelPiece.currentBlockVariant.name
                    : "Empty";
                AnalyticsManager.Instance.LogEvent("Game", "GameOver",
                    levelPiece.name + "." + blockVariant + "." + gameOverType, 1);
                OnEndGame?.Invoke(gameOverType);
            }
        }

        /// <summary>
        /// Blocks UI interaction, completes the game over once the current frame has been rendered,
        /// and waits one second. It then restores interaction and opens the revive popup.
        /// </summary>
        IEnumerator WaitForFrameGameOver(GameOverType gameOverType)
        {
            ViewsManager.Instance.DisableInteraction(false);
            yield return new WaitForEndOfFrame();
            GameOver(gameOverType, false);
            yield return new WaitForSeconds(1f);
            ViewsManager.Instance.EnableInteraction();
            RevivePopup revivePopup = PopupsManager.Instance.GetPopupInstance("RevivePopup") as RevivePopup;
            revivePopup.SetRevivePopupContent();
            revivePopup.Open(false);
        }

        /// <summary>
        /// A paid revive goes ahead only if DataManager allows the purchase; a free one skips that
        /// check.
        /// </summary>
        public void TryRevive(bool free = false)
        {
            if (!free && !dataManager.CanPurchaseRevive()) return;
            Revive(free);
        }

        /// <summary>
        /// Charges through DataManager unless free, rebuilds the track at the player, clears
        /// power-ups, then re-enters StartGame as a revive.
        /// </summary>
        void Revive(bool free = false)
        {
            dataManager.Revive(free);
            // withTramplin is false in the Boss1, Boss2 and Boss3 sections and true everywhere
            // else.
            bool withTramplin = InfiniteObjectManager.Instance.CurrentLevelSection != LevelSection.Boss1 &&
                                InfiniteObjectManager.Instance.CurrentLevelSection != LevelSection.Boss2 &&
                                InfiniteObjectManager.Instance.CurrentLevelSection != LevelSection.Boss3;
            InfiniteObjectManager.Instance.PrepareForRevive(withTramplin);
            playerController.ResetValues(true);
            PowerupsManager.Instance.DeactivateAllPowerups();
            Flash.instance.StartFlash();
            StartGame(true);
        }

        /// <summary>
        /// A paused game is first unpaused for listeners and ended as a Quit, so no pause state
        /// carries into the next run. Then the boss, data, track, power-ups, missions,
        /// achievements, player and flash are reset, and the missile and fireball prefabs are
        /// freed. start true begins a new run at once, while false puts the player back in the menu
        /// state. tempCheatValue reaches only the track reset.
        /// </summary>
        public void RestartGame(bool start, int? tempCheatValue = null)
        {
            if (gamePaused)
            {
                OnPauseGame?.Invoke(false);
                gamePaused = false;
                GameOver(GameOverType.Quit, false);
            }

            PortalManager.Instance.SwapProperties(false);
            BossController.Instance.Disable();
            BossController.Instance.ResetBossFightCounter();

            gamePaused = false;
            dataManager.ResetValues();
            // A new run's word, before its track (and the letters on it) is laid.
            CollectableCoinsManager.instance.SetCollectWord();
            InfiniteObjectManager.Instance.ResetValues(true, tempCheatValue);
            InfiniteObjectManager.Instance.ResetNrOfBlocksBeforeBoss();
            PowerupsManager.Instance.DeactivateAllPowerups();
            MissionsManager.Instance.ResetCurrentMissionsForNewRun(false);
            AchievementsManager.Instance.ResetCurrentAchievementsForNewRun(false);
            playerController.ResetValues(false);
            Flash.instance.ResetValues();
            ResourcesManager.Instance.FreeResource("Prefabs/Missile");
            ResourcesManager.Instance.FreeResource("Prefabs/FireBall");

            if (start)
            {
                StartGame(false);
            }
            else
            {
                playerController.BackToMainMenu();
            }
        }

        /// <summary>
        /// Restarts without starting a run, then switches view and audio to the menu; OnBackToMenu
        /// is raised last, after everything has been reset.
        /// </summary>
        public void BackToMainMenu(int? tempCheatValue = null)
        {
            RestartGame(false, tempCheatValue);
            playerController.gameObject.GetComponent<Collider>().enabled = true;
            ViewsManager.Instance.ShowView("MainMenuView");
            audioManager.PlayAmbientSounds(false);
            audioManager.PlayBackgroundMusic(true, BackgroundMusic.Menu);
            OnBackToMenu?.Invoke();
        }

        /// <summary>
        /// Any running countdown is stopped and cleared first, so repeated calls never stack
        /// countdowns. Pausing freezes at once. Resuming while the dialog panel is open unfreezes
        /// at once and hands the pause to the panel; otherwise PauseCoroutine counts down with
        /// gamePaused still true and unfreezes at the end.
        /// </summary>
        public void PauseGame(bool pause)
        {
            StopCoroutine("PauseCoroutine");
            pauseCountdown = 0;
            OnCountdownChange?.Invoke();

            if (pause)
            {
                gamePaused = true;
                ViewsManager.Instance.ShowView("PauseView");
                StopCoroutine("PauseCoroutine");
                SetPause(true);
            }
            else
            {
                ViewsManager.Instance.ShowView("InGameView");

                if (DialogPanel.Instance.IsActive)
                {
                    SetPause(false);
                    DialogPanel.Instance.ShowPause();
                }
                else
                {
                    StartCoroutine("PauseCoroutine");
                }
            }
        }

        /// <summary>
        /// Sound effects and input switch immediately. Inside the coroutine gamePaused is set
        /// before its first yield, so it already holds when StartCoroutine returns; particles,
        /// music, ambient sound and OnPauseGame follow after the next fixed update.
        /// </summary>
        void SetPause(bool pause)
        {
            StartCoroutine(SetPauseCoroutine(pause));
            audioManager.PauseSoundEffect(pause);
            inputController.enabled = !pause;
        }

        IEnumerator SetPauseCoroutine(bool pause)
        {
            gamePaused = pause;
            yield return new WaitForFixedUpdate();

            if (pause)
            {
                _speedParticles.Pause();
            }
            else
            {
                _speedParticles.Play();
            }

            audioManager.PlayBackgroundMusic(!pause, BackgroundMusic.Current);
            audioManager.PlayAmbientSounds(!pause);
            OnPauseGame?.Invoke(pause);
        }

        /// <summary>
        /// Counts 3, 2, 1 at one-second steps, raising OnCountdownChange each time, and then
        /// unpauses. Before each step it rechecks gamePaused, and if the flag has been cleared the
        /// count drops to 0 and the coroutine ends without calling SetPause. For example, with
        /// gamePaused true throughout, SetPause(false) runs three seconds after the start.
        /// </summary>
        IEnumerator PauseCoroutine()
        {
            if (gamePaused)
            {
                pauseCountdown = 3;
            }
            else
            {
                pauseCountdown = 0;
            }

            OnCountdownChange?.Invoke();

            if (pauseCountdown == 3)
            {
                yield return new WaitForSeconds(1);
                if (gamePaused)
                {
                    pauseCountdown = 2;
                }
                else
                {
                    pauseCountdown = 0;
                }

                OnCountdownChange?.Invoke();


                if (pauseCountdown == 2)
                {
                    yield return new WaitForSeconds(1);
                    if (gamePaused)
                    {
                        pauseCountdown = 1;
                    }
                    else
                    {
                        pauseCountdown = 0;
                    }

                    OnCountdownChange?.Invoke();

                    if (pauseCountdown == 1)
                    {
                        yield return new WaitForSeconds(1);
                        pauseCountdown = 0;
                        SetPause(false);
                        OnCountdownChange?.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// Both directions flash, but only entering space resets the track.
        /// </summary>
        public void SetSpaceTheme(bool isSpace)
        {
            Flash.instance.StartFlash();
            if (isSpace)
            {
                InfiniteObjectManager.Instance.ResetValues(false);
            }
        }


        /// <summary>
        /// In tutorial mode a failure does not end the run. OnEndGame is raised, the player is put
        /// back at TutorialCheckpoint and power-ups are cleared. Because SetPause(true) sets
        /// gamePaused before PauseCoroutine starts, the full three-second countdown runs, and
        /// OnStartGame reports the restart as a revive. gameActive is not changed. Outside the
        /// tutorial the call does nothing.
        /// </summary>
        public void GameOverTutorial(GameOverType gameOverType)
        {
            if (tutorialOn)
            {
                OnEndGame?.Invoke(gameOverType);
                playerController.ResetValues(true, true);
                playerController.transform.position = playerController.LastPosition = TutorialCheckpoint;
                SetPause(true);
                PowerupsManager.Instance.DeactivateAllPowerups();
                Flash.instance.StartFlash();
                audioManager.PlaySoundEffect(SoundEffects.GameOverSoundEffect);
                audioManager.PlaySoundEffect(SoundEffects.StartGameSoundEffect);
                TutorialIndicatorUI.instance.Hide();
                StartCoroutine("PauseCoroutine");
                OnStartGame?.Invoke(true);
            }
        }

        /// <summary>
        /// Each handler removes both subscriptions, so whichever button is pressed, no handler from
        /// this call stays attached to the popup.
        /// </summary>
        public void ShowQuitGamePopup()
        {
            string title = LanguageManager.Instance.GetLanguageText("Quit game popup title");
            string message = LanguageManager.Instance.GetLanguageText("Quit game popup message");
            string cancelButtonText = LanguageManager.Instance.GetLanguageText("No").ToUpper();
            string confirmButtonText = LanguageManager.Instance.GetLanguageText("Yes").ToUpper();
            ConfirmPopup confirmPopup =
                PopupsManager.Instance.GetPopupInstance("ConfirmPopup") as ConfirmPopup;
            confirmPopup.SetConfirmPopupContent(title, message, cancelButtonText, confirmButtonText);
            confirmPopup.OnConfirmed += _HandleQuitGameConfirmed;
            confirmPopup.OnCancelled += _HandleQuitGameCancelled;
            confirmPopup.Open(false);
        }

        void _HandleQuitGameConfirmed(Popup popup)
        {
            ConfirmPopup confirmPopup = popup as ConfirmPopup;
            confirmPopup.OnConfirmed -= _HandleQuitGameConfirmed;
            confirmPopup.OnCancelled -= _HandleQuitGameCancelled;

            Application.Quit();
        }

        void _HandleQuitGameCancelled(Popup popup)
        {
            ConfirmPopup confirmPopup = popup as ConfirmPopup;
            confirmPopup.OnConfirmed -= _HandleQuitGameConfirmed;
            confirmPopup.OnCancelled -= _HandleQuitGameCancelled;
        }

        /// <summary>
        /// C# lets only the declaring class raise its events, so other code raises OnRunCompleted
        /// and OnBossDefeated through these two methods.
        /// </summary>
        public void DispatchRunCompletedEvent()
        {
            OnRunCompleted?.Invoke();
        }

        public void DispatchBossDefeatedEvent()
        {
            OnBossDefeated?.Invoke();
        }

        /// <summary>
        /// A suspend or resume during a player pause is ignored, so returning to the app keeps the
        /// pause view; otherwise only an active run reacts.
        /// </summary>
        public void OnApplicationPause(bool pause)
        {
            if (gamePaused) return;

            if (gameActive) PauseGame(pause);
        }

        /// <summary>
        /// Losing focus mid-run pauses, and regaining it starts the countdown. If the game was
        /// already paused when focus went, resumePaused makes the refocus call PauseGame(true)
        /// instead, and the flag is then cleared.
        /// </summary>
        public void OnApplicationFocus(bool focus)
        {
            if (gameActive)
            {
                if (!focus && gamePaused) resumePaused = true;

                PauseGame(!focus || resumePaused);

                if (focus) resumePaused = false;
            }
        }
    }
}
