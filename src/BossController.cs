/*
 * Runs one boss character that travels ahead of the player in a three-lane runner, through an
 * optional dialog, a missile phase, a tap battle and a win or loss at a finish line. Spawn places
 * the model and either waits for the dialog or calls Enable, which resets the fight state and
 * subscribes to GameManager events that Disable later removes. Update starts StartFight once the
 * player closes in, then spawns, previews and fires missile walls while shrinking the boss's lead.
 * BeginTapPhase, called from elsewhere, hands over to StartTapBattle and TapPhase, and
 * ReachedFinishLine picks the outcome from the sign of _distanceToPlayer. Tuning arrays are
 * indexed by fight number and clamped to their last entry.
 */
using InfiniteRunner.Game;
using InfiniteRunner.Player;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class BossController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake overwrites it.
    /// </summary>
    public static BossController Instance { get; private set; }
    /// <summary>
    /// SetBossModel indexes this with InfiniteObjectManager.CurrentLevelSectionIndex, so that index
    /// must be 0 to 2, and it may append "_alt" to the chosen path.
    /// </summary>
    public readonly string[] BossPrefabLocations = new string[]
    {
        "Prefabs/Characters/BossCharacters/Boss1",
        "Prefabs/Characters/BossCharacters/Boss2",
        "Prefabs/Characters/BossCharacters/Boss3",
    };
    /// <summary>
    /// Enable sets WaitingForBattle, StartFight sets Missile, BeginTapPhase sets MissileToTap and
    /// StartTapBattle sets Tap. ReachedFinishLine moves to PlayerWon or PlayerLost, and Disable
    /// returns to Disabled.
    /// </summary>
    public enum State
    {
        Disabled,
        Idle,
        WaitingForBattle,
        Missile,
        MissileToTap,
        Tap,
        PlayerWon,
        PlayerLost,
    }

    /// <summary>
    /// Bit flags on each missile pattern naming the fight numbers that may draw it.
    /// SpawnWallPattern tests a single bit, so one pattern can serve several fights; All is the
    /// union of the three bits, 7.
    /// </summary>
    [System.Flags]
    private enum AllowedInBossFights
    {
        None = 0,
        First = 1 << 0,
        Second = 1 << 1,
        ThirdAndUp = 1 << 2,
        All = 1 << 0 | 1 << 1 | 1 << 2,
    }

    public State CurrentState { get { return _currentState; } set { _currentState = value; } }

    /// <summary>
    /// Added to the player's z in the dialog trigger in Update and in ScooterAwayRoutine's wait.
    /// </summary>
    [SerializeField] private float _playerDialogDistance;
    /// <summary>
    /// Serves twice: as the gap at which Update starts the fight and as the starting
    /// _distanceToPlayer set in Enable.
    /// </summary>
    [SerializeField] private float _battleStartDistance;
    [SerializeField] private float _strafingSpeed;
    /// <summary>
    /// JumpRoutine rewrites its first two keys on every jump; the time of the last key sets the
    /// jump's length.
    /// </summary>
    [SerializeField] private AnimationCurve _jumpCurve;
    [Header("Missile Phase")]
    [SerializeField] private float _missilePhaseEndDistance;
    /// <summary>
    /// Seconds between wall spawns, one entry per fight number.
    /// </summary>
    [SerializeField] private float[] _patternSpawnTimer;
    [SerializeField] private float _patternPositioningTimer;
    /// <summary>
    /// Missiles in a previewed wall grow over the shorter of this and _patternPositioningTimer, and
    /// they fire once this much time has passed.
    /// </summary>
    [SerializeField] private float _patternPreviewTimer;
    [SerializeField] private float[] _missileSpeed;
    /// <summary>
    /// A single easing curve drives missile growth, the scooter lift, the boss's z ease-in, and the
    /// flight of fired missiles.
    /// </summary>
    [SerializeField] private AnimationCurve _missileSpeedCurve;
    [SerializeField] private float _laneChangeTimer;
    /// <summary>
    /// Units per second that the boss's lead shrinks during the missile phase.
    /// </summary>
    [SerializeField] private float[] _distanceDecrement;
    [Header("Tap Phase")]
    [SerializeField] private float[] _minDistanceToPlayer;
    [SerializeField] private float[] _tapForces;
    /// <summary>
    /// Per-second drift added to the tap target while no finger touches the screen, pushing the
    /// boss's lead back toward _missilePhaseEndDistance.
    /// </summary>
    [SerializeField] private float[] _tapProgressDecrement;
    [SerializeField] private TapBattlePanel _bossPanel;

    /// <summary>
    /// OnTapBattle is raised with true when the tap phase starts and with false when
    /// ReachedFinishLine settles it.
    /// </summary>
    public delegate void TapBattleHandler(bool hasStarted);
    public TapBattleHandler OnTapBattle;

    /// <summary>
    /// Forward offset from the player at which Update holds the boss. A negative value at the
    /// finish line means the boss is behind that point, which counts as a win.
    /// </summary>
    private float _distanceToPlayer;
    private float _targetDistanceToPlayer;
    /// <summary>
    /// Target x for the boss, one of -1, 0 or 1, used directly as a world x coordinate.
    /// </summary>
    private int _currentLane;
    /// <summary>
    /// Counts Enable calls since ResetBossFightCounter, so the first fight is 1. Array lookups use
    /// the count minus one, clamped.
    /// </summary>
    private int _bossFightCounter;
    /// <summary>
    /// Keys are six-cell grids compared by reference. Cell % 3 gives the lane column and cell / 3
    /// gives the row, so cells 0 to 2 sit lower (y 0.6) and cells 3 to 5 higher (y 1.4). A cell
    /// value of 2 hides the missile's last child.
    /// </summary>
    private Dictionary<int[], AllowedInBossFights> _missilePatterns = new Dictionary<int[], AllowedInBossFights>();
    /// <summary>
    /// True from a wall's spawn until its missiles fire; while it is true, SpawnWallPattern does
    /// nothing.
    /// </summary>
    private bool _previewWall;
    private float _previewTimer;
    private State _currentState;
    /// <summary>
    /// Maps cell index to missile instance for the wall currently previewing; cleared when the wall
    /// fires.
    /// </summary>
    private Dictionary<int, GameObject> _currentMissilePattern = new Dictionary<int, GameObject>();
    private DialogContext _dialogContext;

    /// <summary>
    /// Set by StartFight after its delay and cleared by StopFight; walls spawn only while it is
    /// set.
    /// </summary>
    private bool _spawnWall;
    private float _spawnTimer;
    /// <summary>
    /// Grows by a third of delta time per frame. Update reads the curve at 1 - _easeTimer as the
    /// weight kept on the boss's own z, so the follow position takes over as this grows.
    /// </summary>
    private float _easeTimer;
    private bool _isDefeated;
    /// <summary>
    /// False until StartFight finishes its delay. Until then, Update only checks whether to start
    /// the fight.
    /// </summary>
    private bool _isFighting;
    private bool _hasDialog;
    /// <summary>
    /// Gates the fight part of Update. Pausing, the end of the game and defeat clear it; the delay
    /// loops in StartFight and StartTapBattle count only while it is set.
    /// </summary>
    private bool _enabled;

    private PlayerAnimation _bossAnimation;
    private Coroutine _scooterAwayCoroutine;
    private Coroutine _tutorialMissileCoroutine;
    private Coroutine _jumpCoroutine;

    private GameObject _bossModel;

    public bool HasDialog { get { return _hasDialog; } }

    /// <summary>
    /// Adds sixteen patterns. Nine allow the first fight, ten the second and nine the third and
    /// later fights.
    /// </summary>
    private void SetMissilePatterns()
    {
        _missilePatterns.Add(new int[] { 0, 0, 1,
                                         0, 1, 0 }, AllowedInBossFights.First);
        _missilePatterns.Add(new int[] { 1, 0, 0,
                                         0, 1, 0 }, AllowedInBossFights.First);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         0, 0, 1 }, AllowedInBossFights.First);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         1, 0, 0 }, AllowedInBossFights.First);
        _missilePatterns.Add(new int[] { 1, 0, 0,
                                         2, 0, 0 }, AllowedInBossFights.First | AllowedInBossFights.Second);
        _missilePatterns.Add(new int[] { 0, 0, 1,
                                         0, 0, 2 }, AllowedInBossFights.First | AllowedInBossFights.Second);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         0, 2, 0 }, AllowedInBossFights.First | AllowedInBossFights.Second);
        _missilePatterns.Add(new int[] { 0, 0, 0,
                                         1, 1, 1 }, AllowedInBossFights.All);
        _missilePatterns.Add(new int[] { 1, 1, 1,
                                         0, 0, 0 }, AllowedInBossFights.All);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         1, 0, 1 }, AllowedInBossFights.Second | AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 1, 0, 1,
                                         0, 1, 0 }, AllowedInBossFights.Second | AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 1, 0, 1,
                                         2, 0, 2 }, AllowedInBossFights.Second | AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         0, 2, 1 }, AllowedInBossFights.Second | AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 1, 1, 0,
                                         0, 2, 0 }, AllowedInBossFights.Second | AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 0, 1, 1,
                                         0, 2, 0 }, AllowedInBossFights.ThirdAndUp);
        _missilePatterns.Add(new int[] { 0, 1, 0,
                                         1, 2, 0 }, AllowedInBossFights.ThirdAndUp);
    }

    /// <summary>
    /// Awake loads the patterns once and fetches the animation component that every later call
    /// uses.
    /// </summary>
    private void Awake()
    {
        Instance = this;

        _enabled = false;
        _bossAnimation = GetComponent<PlayerAnimation>();
        SetMissilePatterns();
    }

    private void Start()
    {
        CharacterSelectView.OnCharacterChange += HandleCharacterChange;
    }

    /// <summary>
    /// Releases any previous model before loading a new one, so each controller holds only one
    /// instance.
    /// </summary>
    private void SetBossModel()
    {
        if (_bossModel != null)
            ResourcesManager.Instance.RemoveResourceInstance(_bossModel);

        int currentSectionIndex = InfiniteObjectManager.Instance.CurrentLevelSectionIndex;
        string resourceId = BossPrefabLocations[currentSectionIndex];

        string currentOutfit = CharacterManager.Instance.selectedCharacter.currentOutfit.GetID();

        // True when the count modulo 5 is 3 or 4. For example, fights 3, 4, 8 and 9 give true,
        // while fights 5 and 6 give false.
        bool activateAlternate = (_bossFightCounter % 5) > 2;
        // For each section, the alternate model is used on alternate turns unless the outfit
        // matches the first listed string. It is used on every turn when the outfit matches the
        // second listed string.
        bool useAlt = ((currentSectionIndex == 0 && activateAlternate == true && currentOutfit != "Boss_1 Outfit_2") ||
                      (currentSectionIndex == 0 && currentOutfit == "Boss_1 Outfit_1")) ||
                      ((currentSectionIndex == 1 && activateAlternate == true && currentOutfit != "Boss_2 Outfit_3") ||
                      (currentSectionIndex == 1 && currentOutfit == "Boss_2 Outfit_1")) ||
                      ((currentSectionIndex == 2 && activateAlternate == true && currentOutfit != "Boss_3 Outfit_2") ||
                      (currentSectionIndex == 2 && currentOutfit == "Boss_3 Outfit_1"));
        if (useAlt)
            resourceId += "_alt";

        _bossModel = ResourcesManager.Instance.GetResourceInstance(resourceId);
        // Passing false keeps the prefab's local transform under the boss, and Init rebinds the
        // animation to the new model.
        _bossModel.transform.SetParent(transform, false);
        _bossAnimation.Init();
    }

    /// <summary>
    /// Disable first clears any earlier fight; its guard makes that a no-op when already Disabled.
    /// A dialog is pending only if it has not been completed before.
    /// </summary>
    public void Spawn(Vector3 position, DialogContext dialogContext)
    {
        Disable();

        _hasDialog = !DialogCompletion.GetDialogCompleted(dialogContext);

        _dialogContext = dialogContext;
        _currentState = State.Idle;
        // The model is loaded before the object is reactivated, because Disable leaves it
        // inactive.
        SetBossModel();
        BossEffectsController.Instance.ClearModelRotation();
        BossEffectsController.Instance.DeactivateBooster();
        transform.position = position;
        transform.forward = Vector3.forward;
        gameObject.SetActive(true);
        _bossAnimation.ResetValues(true);

        // For battle contexts, a pending dialog makes Update wait until the player is near; with
        // no dialog the fight is enabled at once. Other contexts stay Idle with _enabled false, so
        // only the dialog check in Update runs.
        switch (dialogContext)
        {
            case DialogContext.Boss1Battle:
            case DialogContext.Boss2Battle:
            case DialogContext.Boss3Battle:
                if (_hasDialog)
                    _currentState = State.WaitingForBattle;
                else
                    Enable();
                break;
        }
    }

    /// <summary>
    /// Each call counts as a new fight and raises the difficulty index. Any scooter exit is stopped
    /// so the boss stays in the race.
    /// </summary>
    public void Enable()
    {
        _bossFightCounter++;
        print("bossEncounter: " + _bossFightCounter);
        PlayerController.instance.StopMovementIncrease();

        if (_scooterAwayCoroutine != null)
            StopCoroutine(_scooterAwayCoroutine);

        _currentState = State.WaitingForBattle;
        _bossAnimation.Init();
        _bossAnimation.ResetValues(true);
        _distanceToPlayer = _battleStartDistance;
        _currentLane = 0;
        _previewTimer = 0;
        _spawnTimer = 0;
        _easeTimer = 0;
        _currentMissilePattern.Clear();
        // Stays false until the missile phase has shrunk the boss's lead, and BeginTapPhase
        // requires it.
        InfiniteObjectManager.Instance.readyForPortalBlock = false;

        _previewWall = false;
        _spawnWall = false;
        _isDefeated = false;
        _isFighting = false;
        _hasDialog = false;
        _enabled = true;

        GameManager.instance.OnEndGame += OnEndGame;
        GameManager.instance.OnStartGame += OnStartGame;
        GameManager.instance.OnPauseGame += OnPauseGame;
    }

    /// <summary>
    /// Repeated calls do nothing once Disabled. The tap panel is hidden only when leaving Tap, and
    /// all three coroutines are stopped before the object is hidden.
    /// </summary>
    public void Disable()
    {
        if (_currentState != State.Disabled)
        {
            if (_currentState == State.Tap)
                _bossPanel.Disable();

            _currentState = State.Disabled;
            StopFight();
            StopCoroutine(StartTapBattle());

            if (_bossModel != null)
                ResourcesManager.Instance.RemoveResourceInstance(_bossModel);

            if (_scooterAwayCoroutine != null)
            {
                StopCoroutine(_scooterAwayCoroutine);
                _scooterAwayCoroutine = null;
            }
            if (_tutorialMissileCoroutine != null)
            {
                StopCoroutine(_tutorialMissileCoroutine);
                _tutorialMissileCoroutine = null;
            }
            if (_jumpCoroutine != null)
            {
                StopCoroutine(_jumpCoroutine);
                _jumpCoroutine = null;
            }

            _enabled = false;
            gameObject.SetActive(false);
            GameManager.instance.OnEndGame -= OnEndGame;
            GameManager.instance.OnStartGame -= OnStartGame;
            GameManager.instance.OnPauseGame -= OnPauseGame;
        }
    }

    /// <summary>
    /// Clears the pending dialog so Update will not start it, then restarts the exit routine.
    /// </summary>
    public void ScooterAway(float speed = 10, bool booster = false, bool waitForPlayer = false)
    {
        _hasDialog = false;
        BossEffectsController.Instance.DeactivateBooster();

        if (_scooterAwayCoroutine != null)
            StopCoroutine(_scooterAwayCoroutine);

        _scooterAwayCoroutine = StartCoroutine(ScooterAwayRoutine(speed, booster, waitForPlayer));
    }

    private IEnumerator ScooterAwayRoutine(float speed, bool booster, bool waitForPlayer)
    {
        if (waitForPlayer)
        {
            // Waits until the player is within dialog reach, using the same 3 + speed / 2 margin
            // as Update's default branch.
            while (PlayerController.instance.transform.position.z + _playerDialogDistance + 3 + PlayerController.instance.ForwardSpeed / 2 <= transform.position.z)
                yield return null;
        }

        _bossAnimation.ResetValues(true);

        // Captured once, so the facing below is taken from a point 1 unit lower and 1 behind the
        // start, tilted upward.
        Vector3 lastPos = transform.position + new Vector3(0, 1, -1);

        yield return new WaitForSeconds(0.5f);

        float t = 0;
        bool activated = false;

        // Runs until the boss is 90 units ahead of the player, then disables it. Paused frames
        // neither move it nor advance t.
        while (transform.position.z < PlayerController.instance.transform.position.z + 90)
        {
            if (!GameManager.instance.gamePaused)
            {
                Vector3 targetPosition = transform.position;

                if (booster)
                    targetPosition.y = Mathf.Lerp(0, 9, _missileSpeedCurve.Evaluate((t - 0.5f) / 3));

                // Speed ramps up over one second because Lerp clamps t. For example, with a normal
                // speed of 20, a current speed of 25 and speed 10, the boss moves 17.5 units/s at
                // t = 0.5 and 35 units/s from t = 1.
                targetPosition.z += Mathf.Lerp(0, Mathf.Max(PlayerController.instance.NormalForwardSpeed + speed, PlayerController.instance.ForwardSpeed + speed), t) * Time.deltaTime;
                transform.forward = (targetPosition - lastPos + Vector3.up).normalized;
                transform.position = targetPosition;

                // The booster effect starts once, 0.2 seconds into the run.
                if (!activated && t > 0.2f)
                {
                    activated = true;

                    if (booster)
                    {
                        BossEffectsController.Instance.ClearModelRotation();
                        BossEffectsController.Instance.ActivateBooster();
                        _bossAnimation.Space(true);
                    }
                }

                t += Time.deltaTime;
            }

            yield return null;
        }

        BossEffectsController.Instance.DeactivateBooster();
        Disable();
        _scooterAwayCoroutine = null;
    }

    public void FireTutorialMissile()
    {
        if (_tutorialMissileCoroutine != null)
            StopCoroutine(_tutorialMissileCoroutine);

        _tutorialMissileCoroutine = StartCoroutine(TutorialMissileRoutine());
    }

    /// <summary>
    /// Grows a missile out of the boss and aims it at the object named "TutorialBossAction". The
    /// missile fires after _patternPreviewTimer; once its z passes the target's, the routine plays
    /// the explosion and the action, releases the missile and remounts the player.
    /// </summary>
    private IEnumerator TutorialMissileRoutine()
    {
        float timer = 0;
        GameObject target = GameObject.Find("TutorialBossAction");
        TutorialBossAction bossAction = target.GetComponent<TutorialBossAction>();
        GameObject missile = ResourcesManager.Instance.GetResourceInstance("Prefabs/Missile");
        missile.transform.localScale = Vector3.zero;

        bool fired = false;
        Quaternion startRot = missile.transform.rotation;
        while (missile.transform.position.z < target.transform.position.z)
        {
            if (!GameManager.instance.gamePaused)
            {
                if (!fired)
                {
                    // Progress over _patternPositioningTimer: over that time the missile rises
                    // from 0.8 to 1.2 and moves 1.2 units behind the boss.
                    float t = timer / _patternPositioningTimer;
                    float curveEval = _missileSpeedCurve.Evaluate(t);
                    missile.transform.position = new Vector3(0, Mathf.Lerp(0.8f, 1.2f, t), Mathf.Lerp(transform.position.z, transform.position.z - 1.2f, t));
                    missile.transform.rotation = Quaternion.Lerp(startRot, Quaternion.LookRotation((target.transform.position - missile.transform.position).normalized), t);
                    missile.transform.localScale = Vector3.one * curveEval;

                    // After firing, the Missile component moves it and this loop only waits for it
                    // to pass the target.
                    if (timer > _patternPreviewTimer)
                    {
                        missile.GetComponent<Missile>().Fire(10);
                        fired = true;
                    }

                    timer += Time.deltaTime;
                }
            }

            yield return null;
        }

        AudioManager.instance.PlaySoundEffect(SoundEffects.MissileExplode);
        bossAction.ExplosionParticles();
        yield return new WaitForSeconds(0.2f);

        bossAction.PerformAction();
        ResourcesManager.Instance.RemoveResourceInstance(missile);

        PlayerController.instance.MountScooter();
        _tutorialMissileCoroutine = null;
    }

    public void Duck()
    {
        _bossAnimation.Slide();
    }

    public void Jump(float speed = 1f, float height = 1f)
    {
        if (_jumpCoroutine != null)
            StopCoroutine(_jumpCoroutine);

        _jumpCoroutine = StartCoroutine(JumpRoutine(height, speed));
    }

    /// <summary>
    /// Lasts the curve's length divided by speed; paused frames do not advance it.
    /// </summary>
    private IEnumerator JumpRoutine(float height, float speed)
    {
        _bossAnimation.Jump();

        // Key 0 becomes the current height and key 1 becomes an apex of height at half the curve's
        // length. The jump starts wherever the boss is and ends on the last key's value.
        float time = _jumpCurve.keys.Last().time;
        _jumpCurve.RemoveKey(0);
        _jumpCurve.AddKey(new Keyframe(0, transform.position.y, 0, 0));
        _jumpCurve.RemoveKey(1);
        _jumpCurve.AddKey(new Keyframe(time / 2, height, 0, 0));

        float t = 0;
        while (t < time)
        {
            if (!GameManager.instance.gamePaused)
            {
                Vector3 targetPosition = transform.position;
                targetPosition.y = _jumpCurve.Evaluate(t);
                transform.position = targetPosition;

                t += Time.deltaTime * speed;
            }

            yield return null;
        }

        _jumpCoroutine = null;
    }

    /// <summary>
    /// Update starts this; setting Missile at once stops Update from starting it again during the
    /// 2-second delay.
    /// </summary>
    public IEnumerator StartFight()
    {
        _bossAnimation.ResetValues(true);
        AudioManager.instance.PlayBackgroundMusic(true, BackgroundMusic.Boss);

        _currentState = State.Missile;
        float timer = 0;
        while (timer < 2)
        {
            if (_enabled)
                timer += Time.deltaTime;

            yield return new WaitForEndOfFrame();
        }

        // Lane changes begin 1 second after the delay and repeat every _laneChangeTimer seconds.
        InvokeRepeating("ChangeLanes", 1, _laneChangeTimer);
        _spawnWall = true;
        _isFighting = true;
    }

    /// <summary>
    /// Stops lane changes and new spawns. A wall that is already previewing still fires through
    /// PreviewWallPattern.
    /// </summary>
    public void StopFight()
    {
        StopCoroutine(StartFight());
        CancelInvoke("ChangeLanes");
        _spawnWall = false;
    }

    private void Update()
    {
        // The dialog check runs even while the fight is disabled. For example, with a player z of
        // 100, a dialog distance of 10 and speed 20 on the default branch, the extra is 13 and the
        // dialog starts once the boss z is at or below 123.
        if (_hasDialog)
        {
            float extraDialogDistance;
            if (CharacterManager.Instance.IsCharacterMessi())
                extraDialogDistance = PlayerController.instance.ForwardSpeed / 3;
            else
                extraDialogDistance = 3 + PlayerController.instance.ForwardSpeed / 2;

            if (PlayerController.instance.transform.position.z + _playerDialogDistance + extraDialogDistance>= transform.position.z)
            {
                _hasDialog = false;

                if (CharacterManager.Instance.IsCharacterMessi())
                {
                    PlayerController.instance.DismountScooter();
                    PlayerController.instance.InvokeDialog(_dialogContext, 1.5f);
                }
                else
                {
                    DialogPanel.Instance.PerformDialogAction(_dialogContext, false);
                }
            }
        }

        if (_enabled)
        {
            if (!_isDefeated)
            {
                if (!_isFighting)
                {
                    if (_currentState != State.Missile)
                    {
                        if (PlayerController.instance.transform.position.z + _battleStartDistance >= transform.position.z)
                            StartCoroutine(StartFight());
                    }
                }
                else
                {
                    if (GameManager.instance.IsGameActive())
                    {
                        // Shrinks only while the game is active. For example, a lead of 30 with a
                        // decrement of 2 reaches an end distance of 20 after 5 seconds.
                        if (_distanceToPlayer > _missilePhaseEndDistance)
                            _distanceToPlayer -= _distanceDecrement[Mathf.Clamp(_bossFightCounter - 1, 0, _distanceDecrement.Length - 1)] * Time.deltaTime;
                        else if (_currentState == State.Missile)
                            InfiniteObjectManager.Instance.readyForPortalBlock = true;
                    }

                    if (_spawnWall && _currentState == State.Missile)
                    {
                        // The first wall spawns immediately because the timer starts at 0. The
                        // timer is reset even when a wall is still previewing and nothing spawned.
                        if (_spawnTimer <= 0)
                        {
                            SpawnWallPattern();
                            _spawnTimer = _patternSpawnTimer[Mathf.Clamp(_bossFightCounter - 1, 0, _patternSpawnTimer.Length - 1)];
                        }
                        else
                        {
                            _spawnTimer -= Time.deltaTime;
                        }
                    }
                }

                // While waiting for battle the boss keeps its spawn position; otherwise x eases
                // toward the chosen lane.
                if (_currentState != State.WaitingForBattle)
                {
                    Vector3 newPosition = transform.position;
                    newPosition.x = Mathf.Lerp(newPosition.x, _currentLane, Time.deltaTime * _strafingSpeed);

                    if (_currentState != State.PlayerLost)
                    {
                        // The follow z is the point _distanceToPlayer ahead along the player's
                        // forward axis. With an unrotated, unscaled player it is the player's z
                        // plus the lead.
                        newPosition.z = Mathf.Lerp(PlayerController.instance.transform.TransformPoint(Vector3.forward * _distanceToPlayer).z, newPosition.z, _missileSpeedCurve.Evaluate(1 - _easeTimer));
                        _easeTimer += Time.deltaTime / 3;
                    }
                    else
                    {
                        // After a loss, the boss runs ahead at 6 above the player's normal speed.
                        newPosition.z += (PlayerController.instance.NormalForwardSpeed + 6) * Time.deltaTime;
                    }

                    transform.position = newPosition;
                }
            }

            // Preview, the tap phase and the run speed keep updating after defeat only while
            // _enabled stays set, and Dead clears it.
            PreviewWallPattern();

            if (_currentState == State.Tap)
                TapPhase();

            _bossAnimation.SetRunSpeed(PlayerController.instance.currentForwardSpeed);
        }
    }

    private void SpawnWallPattern()
    {
        // SpawnWallPattern does nothing while a wall is previewing. Fights 3 and above share the
        // ThirdAndUp set.
        if (!_previewWall)
        {
            int[][] patternsToUse;
            switch (_bossFightCounter)
            {
                case 1:
                    patternsToUse = _missilePatterns.Where(pair => (pair.Value & AllowedInBossFights.First) != 0).Select(pair => pair.Key).ToArray();
                    break;

                case 2:
                    patternsToUse = _missilePatterns.Where(pair => (pair.Value & AllowedInBossFights.Second) != 0).Select(pair => pair.Key).ToArray();
                    break;

                case 3:
                default:
                    patternsToUse = _missilePatterns.Where(pair => (pair.Value & AllowedInBossFights.ThirdAndUp) != 0).Select(pair => pair.Key).ToArray();
                    break;
            }

            _bossAnimation.Evil();

            int randomPattern = 0;
            bool chosenPatternTargetsPlayer = false;
            // Redraws until the pattern has a missile in the player's lane in either row. Lanes -1
            // to 1 map to columns 0 to 2, so a player in lane -1 checks cells 0 and 3.
            while (!chosenPatternTargetsPlayer)
            {
                randomPattern = Random.Range(0, patternsToUse.Length);
                chosenPatternTargetsPlayer = patternsToUse[randomPattern][PlayerController.instance.CurrentLane + 1] > 0 || patternsToUse[randomPattern][PlayerController.instance.CurrentLane + 4] > 0;
            }

            int[] currentPattern = patternsToUse[randomPattern];

            for (int i = 0; i < currentPattern.Length; i++)
            {
                if (currentPattern[i] >= 1)
                {
                    GameObject missile = ResourcesManager.Instance.GetResourceInstance("Prefabs/Missile");
                    // Missiles start at zero scale on the boss's z; PreviewWallPattern grows them
                    // into place.
                    missile.transform.position = new Vector3(0, 0, transform.position.z);
                    missile.transform.localScale = Vector3.zero;

                    _currentMissilePattern.Add(i, missile);
                    _previewWall = true;

                    if (currentPattern[i] == 2)
                        missile.transform.GetChild(missile.transform.childCount - 1).gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// The next Enable makes this 1, so every difficulty lookup starts again at index 0.
    /// </summary>
    public void ResetBossFightCounter()
    {
        _bossFightCounter = 0;
    }

    /// <summary>
    /// Does nothing unless the missile phase is running and has reached its end distance.
    /// MissileToTap covers the 2-second delay in StartTapBattle.
    /// </summary>
    public void BeginTapPhase()
    {
        if (_currentState == State.Missile && InfiniteObjectManager.Instance.readyForPortalBlock)
        {
            StopFight();
            _currentState = State.MissileToTap;

            StartCoroutine(StartTapBattle());
        }
    }

    private void PreviewWallPattern()
    {
        if (_previewWall)
        {
            if (_previewTimer < _patternPreviewTimer)
            {
                foreach (KeyValuePair<int, GameObject> missilePair in _currentMissilePattern)
                {
                    int missilePos = missilePair.Key;
                    GameObject missile = missilePair.Value;
                    Vector3 targetPos = new Vector3();
                    // For example, cell 4 gives x 0 and y (1 + 0.75) × 0.8 = 1.4, while cell 2
                    // gives x 1 and y 0.6. The z follows the boss each frame, so the wall travels
                    // with it.
                    targetPos.x = missilePos % 3 - 1;
                    targetPos.y = Mathf.RoundToInt(missilePos / 3) + 0.75f;
                    targetPos.y *= 0.8f;
                    targetPos.z = transform.position.z - 1.2f;
                    Vector3 modelPos = transform.position;
                    modelPos.y = 1;
                    Vector3 scale = new Vector3(1.35f, 1.35f, 1);

                    // Grows from the boss at height 1 to the wall slot, scaling toward 1.35 × 1.35
                    // × 1 by the curve value.
                    float t = _missileSpeedCurve.Evaluate(_previewTimer / Mathf.Min(_patternPreviewTimer, _patternPositioningTimer));
                    missile.transform.position = Vector3.Lerp(modelPos, targetPos, t);
                    missile.transform.localScale = scale * t;
                }

                _previewTimer += Time.deltaTime;
            }
            else
            {
                foreach (KeyValuePair<int, GameObject> missilePair in _currentMissilePattern)
                {
                    // Fires every missile in the wall with the speed for this fight number, then
                    // clears the wall so the next spawn can happen.
                    missilePair.Value.GetComponent<Missile>().FireSpecial(_missileSpeed[Mathf.Clamp(_bossFightCounter - 1, 0, _missileSpeed.Length - 1)], _missileSpeedCurve);
                }

                _currentMissilePattern.Clear();
                _previewTimer = 0;
                _previewWall = false;
            }
        }
    }

    /// <summary>
    /// Waits 2 seconds of unpaused time before starting the tap battle from the boss's current
    /// lead.
    /// </summary>
    private IEnumerator StartTapBattle()
    {
        float lastShotTimePassed = 0f;

        while (lastShotTimePassed < 2)
        {
            if (_enabled)
                lastShotTimePassed += Time.deltaTime;

            yield return new WaitForEndOfFrame();
        }

        _currentState = State.Tap;
        _bossPanel.Enable();

        _targetDistanceToPlayer = _distanceToPlayer;

        PlayerController.instance.ModifySpeed(PlayerController.instance.NormalForwardSpeed + 12, 20, 4, 0, null);

        // Moves the boss to lane x = 1, strafing right only if it is left of that lane.
        if (_currentLane != 1)
        {
            _bossAnimation.SetStrafeDir(1 > _currentLane);
            _currentLane = 1;
        }
        
        PlayerController.instance.SetSlotPosition(SlotPosition.Left);
        InputController.instance.enableControls = false;

        if (OnTapBattle != null)
            OnTapBattle(true);
    }

    /// <summary>
    /// Only a touch that begins this frame adds a boost. While a finger stays down without a new
    /// touch, the target neither grows nor drifts.
    /// </summary>
    private void TapPhase()
    {
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                TapBoost();
                _bossPanel.TapEffect();
            }
        }
        else
        {
            _targetDistanceToPlayer = Mathf.Clamp(_targetDistanceToPlayer + _tapProgressDecrement[Mathf.Clamp(_bossFightCounter - 1, 0, _tapProgressDecrement.Length - 1)] * Time.deltaTime, _minDistanceToPlayer[Mathf.Clamp(_bossFightCounter - 1, 0, _minDistanceToPlayer.Length - 1)], _missilePhaseEndDistance);
        }

        // The lead eases toward the target. For example, a target of 10, a lead of 14 and a delta
        // time of 0.02 give 14 - 4 × 0.04 = 13.84.
        _distanceToPlayer = Mathf.Lerp(_distanceToPlayer, _targetDistanceToPlayer, Time.deltaTime * 2);
    }

    private void TapBoost()
    {
        _targetDistanceToPlayer -= _tapForces[Mathf.Clamp(_bossFightCounter - 1, 0, _tapForces.Length - 1)];
    }

    /// <summary>
    /// Gives 20% left, 60% stay and 20% right, relative to the rounded current x, and clamps to
    /// -1..1. For example, x 0.9 rounds to 1, and a roll of 85 gives 2, which clamps back to 1, so
    /// there is no strafe animation.
    /// </summary>
    private void ChangeLanes()
    {
        if (!GameManager.instance.gamePaused)
        {
            int random = Random.Range(0, 100);

            if (random < 20)
                random = -1;
            else if (random < 80)
                random = 0;
            else
                random = 1;

            int cachedLane = Mathf.RoundToInt(transform.position.x);
            _currentLane = cachedLane + random;

            if (_currentLane < -1)
                _currentLane = -1;
            else if (_currentLane > 1)
                _currentLane = 1;

            if (_currentLane != cachedLane)
                _bossAnimation.SetStrafeDir(_currentLane > cachedLane);
        }
    }

    /// <summary>
    /// Setting _isDefeated and clearing _enabled stop Update from moving the boss.
    /// </summary>
    private void Dead()
    {
        StopFight();
        _bossAnimation.GameOver(GameOverType.JumpObstacle);
        _isDefeated = true;
        _enabled = false;
    }

    public void PlayerWins()
    {
        Dead();
        PlayerController.instance.CurrentLane = 0;
        _currentState = State.PlayerWon;

        // Only the Boss1 and Boss3 sections have a defeat dialog. Other sections query completion
        // for None.
        DialogContext defeatDialog = DialogContext.None;
        switch (InfiniteObjectManager.Instance.CurrentLevelSection)
        {
            case LevelSection.Boss1:
                defeatDialog = DialogContext.Boss1Defeat;
                break;
            case LevelSection.Boss3:
                defeatDialog = DialogContext.Boss3Defeat;
                break;
        }

        bool isMessi = CharacterManager.Instance.IsCharacterMessi();
        bool dialogNotCompleted = !DialogCompletion.GetDialogCompleted(defeatDialog);

        if (isMessi && dialogNotCompleted)
        {
            PlayerController.instance.InvokeAction(PlayerController.instance.DismountScooter, 0.25f);
            PlayerController.instance.InvokeDialog(defeatDialog, 1.75f);
        }
        else
        {
            PlayerController.instance.BossVictory();
        }

        PlayerController.instance.ModifySpeed(PlayerController.instance.ForwardSpeed, 0.0f, 0.0f, 2.5f);
        GameManager.instance.DispatchBossDefeatedEvent();
        IncreaseNrOfBlocksBeforeBoss();

        ResourcesManager.Instance.FreeResource("Prefabs/Missile");
    }

    /// <summary>
    /// If GameManager raises OnEndGame, the PlayerLost check there keeps _enabled set, so Update's
    /// PlayerLost branch keeps the boss running ahead.
    /// </summary>
    private void PlayerLoses()
    {
        _currentState = State.PlayerLost;
        PlayerController.instance.CurrentLane = 0;
        GameManager.instance.GameOver(GameOverType.Lost, true);
        IncreaseNrOfBlocksBeforeBoss();
    }

    /// <summary>
    /// Adds to the block count only from the fourth fight on. For example, a counter of 4 adds 2.
    /// </summary>
    private void IncreaseNrOfBlocksBeforeBoss()
    {
        if (_bossFightCounter > 3)
            InfiniteObjectManager.Instance.nrOfBlocksBeforeBoss += 2;
    }

    /// <summary>
    /// Acts only in Tap. A negative lead wins, and a lead of zero or more loses.
    /// </summary>
    public void ReachedFinishLine()
    {
        if (_currentState == State.Tap)
        {
            _bossPanel.Disable();

            if (_distanceToPlayer < 0)
                PlayerWins();
            else
                PlayerLoses();

            if (OnTapBattle != null)
                OnTapBattle(false);
        }
    }

    /// <summary>
    /// Returns 0 at the end distance and 1 at the minimum, clamped. For example, with an end of 10,
    /// a minimum of -2 and a target of 4, it returns 0.5.
    /// </summary>
    public float GetTapBattlePercentage()
    {
        return Mathf.InverseLerp(_missilePhaseEndDistance, _minDistanceToPlayer[Mathf.Clamp(_bossFightCounter - 1, 0, _minDistanceToPlayer.Length - 1)], _targetDistanceToPlayer);
    }

    public void OnEndGame(GameOverType gameOverType)
    {
        if (_currentState != State.PlayerLost)
        {
            _bossAnimation.Win();
            _enabled = false;
        }
    }

    /// <summary>
    /// Only a revive re-enables the fight, resetting the animation according to whether the battle
    /// had started.
    /// </summary>
    public void OnStartGame(bool fromRevive)
    {
        if (fromRevive)
        {
            _enabled = true;
            _bossAnimation.ResetValues(_currentState != State.WaitingForBattle);
        }
    }

    /// <summary>
    /// Pausing clears _enabled, which freezes Update and the delay counters in StartFight and
    /// StartTapBattle.
    /// </summary>
    public void OnPauseGame(bool paused)
    {
        _enabled = !paused;
    }

    /// <summary>
    /// The outfit affects which model SetBossModel picks, so the model is reloaded while the boss
    /// is in use.
    /// </summary>
    private void HandleCharacterChange()
    {
        if (_currentState != State.Disabled)
            SetBossModel();
    }
}
