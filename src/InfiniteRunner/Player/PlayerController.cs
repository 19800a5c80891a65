/*
 * Drives the runner's character. Update reads floor contact, derives forward speed from distance
 * travelled and watches for stalls. FixedUpdate turns the lane, the target height and the vertical
 * speed into a Rigidbody velocity. Input methods (ChangeSlots, Jump, Duck, StartDuck) and the
 * collision callbacks change shared state that those two loops read, such as the current slot,
 * _verticalVelocity, _onCollider and the jumping and hurrying flags. Powerup events start boost
 * and head-start sequences, whose coroutines lift the player, override speed through _modifySpeed
 * and _modifiedSpeed, and later set it down over a safe block or near a boss. Init must run before
 * ResetValues or StartGame, because it creates the coroutine data they write; StartGame subscribes
 * to pausing and GameOver unsubscribes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using InfiniteRunner.Game;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace InfiniteRunner.Player
{
    [RequireComponent(typeof(CapsuleCollider))]
    [RequireComponent(typeof(Rigidbody))]
    [RequireComponent(typeof(PlayerAnimation))]
    public class PlayerController : MonoBehaviour
    {
        public delegate void BoosterHandler(float boostDistance);

        public delegate void PlayerEvent();

        public delegate void SpaceHandler(bool inSpace);

        /// <summary>
        /// Set in Awake to the most recent instance, so other scripts reach the player statically;
        /// a second controller would replace it.
        /// </summary>
        public static PlayerController instance;
        public float stumbleDuration = 1f;
        public float highJumpMultiplier = 2f;
        public float maxJumpBeforeLandingTime = 1f;
        public float powerUpSpeedIncrease = 10f;
        public float spaceSpeedIncrease = 10f;
        public float forwardSpeedParticleThreshold = 1f;
        [SerializeField]
        private bool _godMode;
        [SerializeField]
        private float _strafingSpeed;
        [SerializeField]
        private float _jumpForce;
        [SerializeField]
        private float _hurryDownForce;
        [SerializeField]
        private float _gravity;
        [SerializeField]
        private float _floorDetectDistance;
        [SerializeField]
        private float _floorNormalAdaptRate;
        [SerializeField]
        private GameObject _shadowQuad;
        [SerializeField]
        private Vector3 _shadowOffset;
        [SerializeField]
        private int _nrNoMovementFramesForGameOver;

        /// <summary>
        /// Counts consecutive Update frames in which the player should be moving but advanced less
        /// than 0.001 along z; reaching _nrNoMovementFramesForGameOver triggers a tutorial reset or
        /// a collision game over.
        /// </summary>
        private int _noMovementFrames;

        private Vector3 _initialShadowScale;

        private Vector3 _initialShadowPosition;

        /// <summary>
        /// Vertical speed added to the Rigidbody velocity in FixedUpdate; jumps set it upward,
        /// gravity lowers it while airborne, and Land, boosting and space transitions zero it.
        /// </summary>
        private float _verticalVelocity;

        private bool _onFloor;

        /// <summary>
        /// Set when a contact normal points mostly up in Collision, meaning the player stands on a
        /// platform or obstacle; any collision exit clears it, and CheckForFloor falls back to it
        /// when the ray finds no floor close enough.
        /// </summary>
        private bool _onCollider;

        /// <summary>
        /// When false, FixedUpdate stops adding gravity to _verticalVelocity; boosting and space
        /// turn it off.
        /// </summary>
        private bool _useGravity;

        private Rigidbody _rigidbody;

        /// <summary>
        /// Position change over the last Update, used by FixedUpdate to turn the model toward the
        /// direction of travel while boosting or in space.
        /// </summary>
        private Vector3 _displacement;
        [HideInInspector]
        public DistanceValueList forwardSpeeds;

        public ParticleSystem rockDestructionParticleSystem;
        [SerializeField]
        private Material _level1RockMaterial;
        [SerializeField]
        private Material _level2RockMaterial;
        [SerializeField]
        private Material _level3RockMaterial;
        public GameObject coinMagnetTrigger;
        public GameObject knockoutStarsRoot;
        public GameObject runMultiplierObject;
        public ParticleSystem spaceParticles;
        public ParticleSystem coinCollectionParticleSystem;
        public ParticleSystem powerupCollectionParticleSystem;
        public ParticleSystem collisionParticleSystem;
        public ParticleSystem landingParticleSystem;
        public ParticleSystem[] dustParticleSystems;
        public ParticleSystem explosionParticles;
        public ParticleSystem speedLinesParticleSystem;
        public ParticleSystem[] boosterParticleSystems;
        public float ParticleStartSpeed;
        public float ParticleEndSpeed;
        private float _playerStartSpeed;
        private float _playerEndSpeed;
        [HideInInspector]
        public float totalMoveDistance;
        /// <summary>
        /// Distance that indexes the speed table; unlike totalMoveDistance it grows only while
        /// _movementIncrease is set, so stopping it holds NormalForwardSpeed at its current value.
        /// </summary>
        private float _normalMoveDistance;

        /// <summary>
        /// Lane of the player; its integer value is used directly as the target x coordinate in
        /// FixedUpdate and is clamped to -1..1 when strafing.
        /// </summary>
        private SlotPosition currentSlotPosition;

        private float minForwardSpeed;

        private float maxForwardSpeed;

        private float forwardSpeedDelta;

        private bool _isJumping;

        private bool _isJumpingBeforeLanding;

        private bool _isHurryingDown;

        private bool _isDucking;

        private bool isStumbling;

        private bool _inSpace;

        private bool _movementIncrease;

        private bool _isDismounted;
        public bool emitDustParticles;
        [HideInInspector]
        public bool startAnimationFinished;
        private float jumpLandTime;
        private bool skipFrame;
        private float inAirTime;
        [HideInInspector]
        public int rightWallrideColliders;
        [HideInInspector]
        public int leftWallrideColliders;
        private int _platformLayer;
        private int _obstacleLayer;
        private int _missileLayer;
        private int _ballLayer;
        private int _movingObstacleLayer;
        private int _bossLayer;

        private Vector3 _startPosition;

        private Quaternion _startRotation;

        /// <summary>
        /// Coroutines started by InvokeAction and InvokeDialog, kept so CancelInvokeAction can stop
        /// every pending delayed call on reset.
        /// </summary>
        private List<Coroutine> _invokeActionCoroutines;

        private Coroutine _slideDownCamera;

        private Coroutine _modifySpeedCoroutine;

        /// <summary>
        /// While true, Update uses _modifiedSpeed instead of NormalForwardSpeed; the two speed
        /// coroutines and the safe-landing routine write _modifiedSpeed.
        /// </summary>
        private bool _modifySpeed;

        private float _modifiedSpeed;

        /// <summary>
        /// When true, FixedUpdate holds the boosting player at _customBoostHeight, the take-off
        /// curve value, instead of _boostHeight.
        /// </summary>
        private bool _useCustomBoostHeight;

        private float _customBoostHeight;
        [SerializeField]
        private DynamicCoinTrail _boosterCoinsTrail;

        private CoroutineData stumbleData;

        private CoroutineData delayedJumpData;

        private CapsuleCollider _capsuleCollider;

        private PlayerAnimation playerAnimation;

        private GameManager _gameManager;
        [HideInInspector]
        public bool movementEnabled;

        public SpaceHandler OnSpaceTransition;
        public SpaceHandler OnHeadStart;

        private bool _isHeadStarting;
        [Header("Booster")]
        public float boosterHeight;
        public float headStartSpeed;
        public float boosterSpeed;
        public float heightChangeRate;
        public float speedChangeRate;
        public float boosterParticleHorizontalSpeed;
        public float boosterParticleHorizontalSpeedDecrease;
        public AnimationCurve characterUpCurve;
        public AnimationCurve boostCurve;
        public AnimationCurve landingCurve;

        private Coroutine _boostOffsetRoutine;

        /// <summary>
        /// Target height while boosting; reset to boosterHeight, then bent by a level offset curve
        /// or lowered by the landing routine.
        /// </summary>
        private float _boostHeight;

        private bool _isBoosting;
        public float boostHeightOffset;

        private float _boostParticleVelocity;

        private Coroutine _boosterParticlesRoutine;

        private Coroutine _boostHeightRoutine;

        private Coroutine _landingHeightCoroutine;

        private GameObject _character;

        private Quaternion _characterInitialRotation;

        private float _dustParticleVelocity;
        public float dustParticleHorizontalSpeed;
        public float dustParticleHorizontalSpeedDecrease;

        private int _shadowOpacityID;

        private Vector3 _lastPosition;

        /// <summary>
        /// Last floor normal with x cleared, so FixedUpdate only pitches the body to the slope and
        /// never rolls it sideways.
        /// </summary>
        private Vector3 _floorNormal;

        private float _distanceOffset;

        /// <summary>
        /// Latest safe block reported by InfiniteObjectManager; SafeBoosterLandingCoroutine clears
        /// it on start and waits until a new one arrives to plan the landing.
        /// </summary>
        private GameObject _safeBlock;

        public event BoosterHandler OnBoosterActivation;

        public float currentForwardSpeed { get; private set; }

        public event PlayerController.PlayerEvent OnJump;

        public event PlayerController.PlayerEvent OnDuck;

        public event PlayerController.PlayerEvent OnObstacleCollision;

        public event PlayerController.PlayerEvent OnGameOverByMissile;

        public event PlayerController.PlayerEvent OnShieldDisabled;

        public event PlayerController.PlayerEvent OnShieldEnabled;
        public event PlayerController.PlayerEvent OnBoosterDeactivation;

        /// <summary>
        /// The collider height is divided by this when ducking and multiplied by it when standing
        /// again, so both directions must use the same value.
        /// </summary>
        private float _duckColliderMultiplier = 2.2f;
        private bool _useShield = true;
        /// <summary>
        /// Seconds of unpaused time before the shield becomes ready again after shieldReady is set
        /// to false.
        /// </summary>
        private float _useShield_waitSec = 2.0f;

        public Vector3 LastPosition
        {
            get
            {
                return _lastPosition;
            }
            set
            {
                _lastPosition = value;
            }
        }

        public float NormalForwardSpeed { get; private set; }

        public float ForwardSpeed { get; private set; }

        public bool IsJumping
        {
            get
            {
                return _isJumping;
            }
        }

        /// <summary>
        /// Height of the ground the player would stand on without jumping, computed in
        /// CheckForFloor; it is 0 when the thing below is a short, low obstacle.
        /// </summary>
        public float NonJumpHeight { get; private set; }

        public bool IsInSpace
        {
            get
            {
                return _inSpace;
            }
        }

        public Vector3 NonJumpPosition
        {
            get
            {
                return new Vector3(transform.position.x, NonJumpHeight, transform.position.z);
            }
        }

        [HideInInspector]
        public int spaceOffsetMultiplier = 1;

        /// <summary>
        /// Space flight uses three heights: mid 1.25, mid plus step 2.5 and mid minus step 0. Jump
        /// and Duck move one step between them, and Space(true) starts at mid; the starting value 1
        /// matches none of them, so neither method changes it before that.
        /// </summary>
        float _spaceHeightStep = 1.25f;
        float _spaceHeight = 1f;
        float _spaceMidHeight = 1.25f;

        /// <summary>
        /// Caches components, layer indices and the shader property id. forwardSpeeds must hold at
        /// least one entry, because First and Last throw on an empty list; the first entry's start
        /// value and the last entry's end value bound the speed-line mapping in Update.
        /// </summary>
        private void Awake()
        {
            instance = this;
            _rigidbody = GetComponent<Rigidbody>();
            _capsuleCollider = GetComponent<CapsuleCollider>();
            playerAnimation = GetComponent<PlayerAnimation>();
            _playerStartSpeed = forwardSpeeds.values.First().startValue;
            _playerEndSpeed = forwardSpeeds.values.Last().endValue;
            _boostHeight = boosterHeight;
            _platformLayer = LayerMask.NameToLayer("Platform");
            _obstacleLayer = LayerMask.NameToLayer("Obstacle");
            _missileLayer = LayerMask.NameToLayer("Missile");
            _ballLayer = LayerMask.NameToLayer("BallTrigger");
            _movingObstacleLayer = LayerMask.NameToLayer("MovingObstacle");
            _bossLayer = LayerMask.NameToLayer("Boss");
            _shadowOpacityID = Shader.PropertyToID("_Opacity");
            runMultiplierObject.SetActive(false);
            _initialShadowScale = _shadowQuad.transform.localScale;
            _initialShadowPosition = _shadowQuad.transform.localPosition;
            _invokeActionCoroutines = new List<Coroutine>();
        }

        /// <summary>
        /// Subscribes to the other managers here rather than in Awake, after their singletons have
        /// run their own Awake; only the powerup handlers are removed again in OnDestroy.
        /// </summary>
        private void Start()
        {
            Singleton<PowerupsManager>.Instance.OnPowerupActivated += _HandlePowerupActivated;
            Singleton<PowerupsManager>.Instance.OnPowerupDeactivated += _HandlePowerupDeactivated;
            DataManager.instance.OnRunMultiplierChanged += ActivateGlow;
            Singleton<InfiniteObjectManager>.Instance.OnSafeBlockGeneration += HandleSafeBlockGeneration;
            _gameManager = GameManager.instance;
        }

        private void OnDestroy()
        {
            if (Singleton<PowerupsManager>.Exists())
            {
                Singleton<PowerupsManager>.Instance.OnPowerupActivated -= _HandlePowerupActivated;
                Singleton<PowerupsManager>.Instance.OnPowerupDeactivated -= _HandlePowerupDeactivated;
            }
        }

        /// <summary>
        /// Must run once before ResetValues, which writes stumbleData and delayedJumpData created
        /// here. When the speed table's minimum and maximum are equal, the animation run speed is
        /// fixed at 1.
        /// </summary>
        public void Init()
        {
            playerAnimation.Init();
            _character = Singleton<CharacterManager>.Instance.characterModel;
            _characterInitialRotation = _character.transform.localRotation;
            _startPosition = transform.position;
            _startRotation = transform.rotation;
            _lastPosition = _startPosition;
            stumbleData = new CoroutineData();
            delayedJumpData = new CoroutineData();
            forwardSpeeds.Init();
            forwardSpeeds.GetMinMaxValue(out minForwardSpeed, out maxForwardSpeed);
            forwardSpeedDelta = maxForwardSpeed - minForwardSpeed;
            if (forwardSpeedDelta == 0f)
            {
                playerAnimation.SetRunSpeed(1f);
            }
            ResetValues(false, false);
        }

        /// <summary>
        /// Returns the player to a neutral state: speed overrides, pending actions, boosting,
        /// ducking and particles are stopped, and collider, gravity and rotation are restored. A
        /// new run then goes back to the start transform, while a revive keeps the player near its
        /// current spot. With fromTutorial, controls stay on and the animation gets a tutorial
        /// reset instead of waiting for the start animation again.
        /// </summary>
        public void ResetValues(bool fromRevive, bool fromTutorial = false)
        {
            if (!fromTutorial)
            {
                startAnimationFinished = false;
                InputController.instance.enableControls = false;
            }
            else
            {
                playerAnimation.SetTutorialReset();
            }
            // The component may have disabled itself at game over; turning it back on restarts
            // Update and FixedUpdate.
            enabled = true;
            stumbleData.duration = 0f;
            delayedJumpData.duration = 0f;
            inAirTime = 0f;
            _safeBlock = null;
            _distanceOffset = 60f;
            emitDustParticles = true;
            UnmodifySpeed();
            CancelInvokeAction();
            _isDismounted = false;
            _isHeadStarting = false;
            StopBoostSequence();
            _inSpace = false;
            _isJumpingBeforeLanding = false;
            _isHurryingDown = false;
            _isJumping = false;
            StopDuck();
            isStumbling = false;
            knockoutStarsRoot.SetActive(false);
            _shadowQuad.transform.localScale = _initialShadowScale;
            _shadowQuad.transform.localPosition = _initialShadowPosition;
            ClearPlayerParticleSystems();
            if (_slideDownCamera != null)
            {
                StopCoroutine(_slideDownCamera);
                _slideDownCamera = null;
            }
            transform.forward = Vector3.forward;
            _capsuleCollider.enabled = true;
            ClearModelRotation();
            _useGravity = true;
            _verticalVelocity = 0f;
            _rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
            Vector3 position;
            bool canResetToCenter;
            // A new run takes the table's speed at distance 0, clears both distances and the speed
            // table state, and returns to the start transform.
            if (!fromRevive)
            {
                float forwardSpeed = forwardSpeeds.GetValue(0f);
                currentForwardSpeed = forwardSpeed;
                NormalForwardSpeed = (ForwardSpeed = forwardSpeed);
                movementEnabled = false;
                currentSlotPosition = SlotPosition.Center;
                totalMoveDistance = 0f;
                _normalMoveDistance = 0f;
                forwardSpeeds.ResetValues();
                transform.position = _startPosition;
                transform.rotation = _startRotation;
                _lastPosition = _startPosition;
            }
            else
            {
                position = transform.position;
                // During the three boss sections the revive keeps the current lane and z;
                // elsewhere the player moves to the center lane at the manager's current z. In
                // both cases y is set to a fixed value just above zero.
                canResetToCenter = (Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection != LevelSection.Boss1 && Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection != LevelSection.Boss2 && !(Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection == LevelSection.Boss3));
                position.x = CurrentLane;
                position.y = 0.0183028f;
                if (canResetToCenter)
                {
                    currentSlotPosition = SlotPosition.Center;
                    position.x = 0f;
                    position.z = Singleton<InfiniteObjectManager>.Instance.GetCurrentZ();
                }
                transform.position = position;
                _lastPosition = position;
            }
        }

        /// <summary>
        /// Casts a ray straight down with unlimited range against platforms and obstacles and snaps
        /// y to the hit point; _lastPosition moves too, so the snap is not counted as travel.
        /// Returns false and leaves the position unchanged when nothing is below.
        /// </summary>
        public bool PlaceOnGround()
        {
            RaycastHit hitInfo;
            if (Physics.Raycast(transform.position, -Vector3.up, out hitInfo, float.PositiveInfinity, (1 << _platformLayer) | (1 << _obstacleLayer)))
            {
                Vector3 position = transform.position;
                position.y = hitInfo.point.y;
                transform.position = position;
                _lastPosition = position;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Clears any buffered jump, makes the shield ready and subscribes GamePaused; GameOver
        /// removes that subscription, so each StartGame should be matched by one GameOver.
        /// </summary>
        public void StartGame()
        {
            StopCoroutine("DelayedJump");
            StopCoroutine(ShieldCooldownCoroutine());
            shieldReady = true;
            delayedJumpData.duration = 0f;
            coinMagnetTrigger.SetActive(false);
            playerAnimation.ResetValues(true);
            _gameManager.OnPauseGame += GamePaused;
            SetParticles(speedLinesParticleSystem, true);
        }

        public void BackToMainMenu()
        {
            playerAnimation.ResetValues(false);
        }

        /// <summary>
        /// Steers the dust particles, updates floor contact and air time, recomputes forward speed,
        /// checks for stalls, adds travelled z to distance and score, and detects a fall into a
        /// pit. While the start animation is unfinished or the game is paused, the body is frozen
        /// and only the dust step runs.
        /// </summary>
        private void Update()
        {
            for (int dustSystemsIndex = 0; dustSystemsIndex < dustParticleSystems.Length; dustSystemsIndex++)
            {
                UnityEngine.ParticleSystem.Particle[] particleArray = new UnityEngine.ParticleSystem.Particle[dustParticleSystems[dustSystemsIndex].particleCount];
                int particlesSize = dustParticleSystems[dustSystemsIndex].GetParticles(particleArray);
                for (int particlesIndex = 0; particlesIndex < particlesSize; particlesIndex++)
                {
                    // Each particle's sideways speed is _dustParticleVelocity scaled by its
                    // remaining share of lifetime, so older particles drift less; with half the
                    // lifetime left and a velocity of 4, the x speed is 2.
                    particleArray[particlesIndex].velocity = new Vector3((particleArray[particlesIndex].lifetime / particleArray[particlesIndex].startLifetime) * _dustParticleVelocity, 0f, dustParticleSystems[dustSystemsIndex].startSpeed);
                }
                dustParticleSystems[dustSystemsIndex].SetParticles(particleArray, particlesSize);
                // Decays the sideways push toward 0 after ChangeSlots sets it to plus or minus
                // dustParticleHorizontalSpeed.
                _dustParticleVelocity = Mathf.Lerp(_dustParticleVelocity, 0f, Time.deltaTime * dustParticleHorizontalSpeedDecrease);
            }
            if (!startAnimationFinished || _gameManager.gamePaused)
            {
                _rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                return;
            }
            _rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
            // Animation is told about air state only on a change, not every frame.
            bool isOnFloor = CheckForFloor();
            if (_onFloor != isOnFloor)
            {
                _onFloor = isOnFloor;
                playerAnimation.SetInAir(!isOnFloor);
            }
            if (!_onFloor)
            {
                inAirTime += Time.deltaTime;
            }
            else
            {
                inAirTime = 0f;
            }
            if (!_isBoosting && !_inSpace)
            {
                playerAnimation.SetInAirTime(inAirTime);
            }
            // Speed comes from the table at _normalMoveDistance, and an active override replaces
            // it. currentForwardSpeed keeps the value before the space bonus, while ForwardSpeed,
            // which FixedUpdate uses, includes it.
            NormalForwardSpeed = forwardSpeeds.GetValue(_normalMoveDistance);
            float _forwardSpeed = _modifySpeed ? _modifiedSpeed : NormalForwardSpeed;
            currentForwardSpeed = _forwardSpeed;
            if (_inSpace)
            {
                _forwardSpeed += spaceSpeedIncrease;
            }
            ForwardSpeed = _forwardSpeed;
            playerAnimation.SetRunSpeed(_forwardSpeed);
            for (int dustSystemsIndex = 0; dustSystemsIndex < dustParticleSystems.Length; dustSystemsIndex++)
            {
                SetParticles(dustParticleSystems[dustSystemsIndex], emitDustParticles && _onFloor && !_inSpace && _gameManager.IsGameActive());
            }
            // Only forward z progress counts toward distance and score; sideways and vertical
            // motion are ignored.
            float distance = transform.position.z - _lastPosition.z;
            // A stall counts only while the game runs and speed is positive, so standing still at
            // speed 0, as after dismounting, does not end the game; any frame with progress resets
            // the count.
            if (startAnimationFinished && _gameManager.IsGameActive() && _forwardSpeed > 0f && distance < 0.001f)
            {
                _noMovementFrames++;
                if (_noMovementFrames >= _nrNoMovementFramesForGameOver)
                {
                    if (_gameManager.tutorialOn)
                    {
                        ResetToLastCheckpoint();
                    }
                    else if (!_godMode)
                    {
                        _gameManager.ObstacleCollision(false);
                    }
                    _noMovementFrames = 0;
                }
            }
            else
            {
                _noMovementFrames = 0;
            }
            _displacement = transform.position - _lastPosition;
            _lastPosition = transform.position;
            totalMoveDistance += distance;
            DataManager.instance.AddToScore(distance, false);
            if (_movementIncrease)
            {
                _normalMoveDistance += distance;
            }
            // Falling below y -2.5 ends the run as a pit fall.
            if (transform.position.y < -2.5f)
            {
                _gameManager.GameOver(GameOverType.Pit, true);
            }
            if (_forwardSpeed == 0f)
            {
                speedLinesParticleSystem.Stop();
                speedLinesParticleSystem.Clear();
            }
            else if (speedLinesParticleSystem.isStopped)
            {
                speedLinesParticleSystem.Play();
            }
            // Maps speed onto the speed-line particle speed. With table bounds 10 and 30 and a
            // speed of 20, InverseLerp gives 0.5, and the particles start halfway between
            // ParticleStartSpeed and ParticleEndSpeed; speeds outside the bounds clamp to the
            // ends.
            speedLinesParticleSystem.startSpeed = Mathf.Lerp(ParticleStartSpeed, ParticleEndSpeed, Mathf.InverseLerp(_playerStartSpeed, _playerEndSpeed, _forwardSpeed));
            // After game over the component keeps running until the player lands or falls below
            // -20, then disables itself and freezes the body; GameOver relies on this when the
            // player dies in the air.
            if (!_gameManager.IsGameActive() && (_onFloor || transform.position.y < -20f))
            {
                enabled = false;
                _rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            }
        }

        /// <summary>
        /// Builds the Rigidbody velocity from three parts: forward motion along transform.forward
        /// at ForwardSpeed, a pull toward the target lane (and, in space or boost, the target
        /// height), and _verticalVelocity. On the ground the body tilts toward the floor normal,
        /// and in the air it eases back toward level. In space or boost the model faces the
        /// direction of travel instead.
        /// </summary>
        private void FixedUpdate()
        {
            if (!startAnimationFinished || _gameManager.gamePaused)
            {
                _rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                return;
            }
            _rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
            if (!_inSpace && !_isBoosting)
            {
                if (!_onFloor)
                {
                    _rigidbody.MoveRotation(Quaternion.Lerp(_rigidbody.rotation, Quaternion.Euler(Vector3.forward), _floorNormalAdaptRate * Time.fixedDeltaTime));
                    if (_useGravity)
                    {
                        // Adding _gravity each step with Max(v + g·dt, g) never lets the value
                        // drop below _gravity, so _gravity is also the limit on vertical speed.
                        // Hurrying down instead pins it at -_hurryDownForce.
                        _verticalVelocity = ((!_isHurryingDown) ? Mathf.Max(_verticalVelocity + _gravity * Time.fixedDeltaTime, _gravity) : (-_hurryDownForce));
                    }
                }
                else
                {
                    _rigidbody.MoveRotation(Quaternion.Lerp(_rigidbody.rotation, Quaternion.FromToRotation(Vector3.up, _floorNormal), _floorNormalAdaptRate * Time.fixedDeltaTime));
                }
            }
            else if (_displacement != Vector3.zero)
            {
                RotateModel(Quaternion.Lerp(_rigidbody.rotation, Quaternion.LookRotation(_displacement.normalized), Time.deltaTime * 30f));
            }
            if (_gameManager.IsGameActive())
            {
                Vector3 newPosition = _rigidbody.position;
                // Target x is the lane value. Target y stays at the current height except in space
                // or boost, so the strafing term only pulls vertically in those modes.
                newPosition.x = (int)currentSlotPosition;
                if (_inSpace)
                {
                    newPosition.y = _spaceHeight;
                }
                else if (_isBoosting)
                {
                    newPosition.y = (_useCustomBoostHeight ? _customBoostHeight : _boostHeight);
                }
                // The correction is proportional to the remaining gap: at x 0 heading for lane 1
                // with _strafingSpeed 10, the sideways speed starts at 10 and shrinks as the
                // player nears the lane.
                Vector3 strafing = newPosition - _rigidbody.position;
                Vector3 velocity = transform.forward * ForwardSpeed + strafing * _strafingSpeed + Vector3.up * _verticalVelocity;
                _rigidbody.velocity = velocity;
                // In god mode, a player below -0.5 outside space is lifted one unit and its
                // vertical motion cleared instead of falling into a pit.
                if (!_inSpace && _godMode && _rigidbody.position.y < -0.5f)
                {
                    velocity.y = 0f;
                    _verticalVelocity = 0f;
                    newPosition.y++;
                    _rigidbody.MovePosition(newPosition);
                    _rigidbody.velocity = velocity;
                    _isHurryingDown = false;
                }
            }
            else
            {
                // Once the game is no longer active, only a constant velocity of _gravity along
                // the up axis remains, so a player killed in the air drops.
                _rigidbody.velocity = Vector3.up * _gravity;
            }
        }

        /// <summary>
        /// Applies a world rotation to the character, wings and booster, then multiplies in each
        /// one's base local rotation. Those bases are the character's initial rotation and the
        /// fixed Euler offsets that ClearModelRotation restores, so each model keeps its rest
        /// orientation relative to the direction.
        /// </summary>
        private void RotateModel(Quaternion rotation)
        {
            _character.transform.rotation = rotation;
            PlayerEffectsController.Instance.Wings.transform.rotation = rotation;
            PlayerEffectsController.Instance.Booster.transform.rotation = rotation;
            _character.transform.localRotation *= _characterInitialRotation;
            PlayerEffectsController.Instance.Wings.transform.localRotation *= Quaternion.Euler(new Vector3(270f, 0f, 0f));
            PlayerEffectsController.Instance.Booster.transform.localRotation *= Quaternion.Euler(new Vector3(90f, 180f, 0f));
        }

        /// <summary>
        /// Restores the rest orientation that RotateModel builds on; called when boosting ends and
        /// on reset.
        /// </summary>
        private void ClearModelRotation()
        {
            _character.transform.localRotation = _characterInitialRotation;
            PlayerEffectsController.Instance.Wings.transform.localEulerAngles = new Vector3(270f, 0f, 0f);
            PlayerEffectsController.Instance.Booster.transform.localEulerAngles = new Vector3(90f, 180f, 0f);
        }

        /// <summary>
        /// Platforms and obstacles go to Collision for landing, side and front handling. Missiles
        /// are removed on contact. Missiles and moving obstacles then end the run, except in god
        /// mode, where the level is prepared for a revive instead.
        /// </summary>
        private void OnCollisionEnter(Collision collisionInfo)
        {
            if (!collisionInfo.gameObject.activeInHierarchy)
            {
                return;
            }
            int collisionLayer = collisionInfo.gameObject.layer;
            if (collisionLayer == _platformLayer || collisionLayer == _obstacleLayer)
            {
                Collision(collisionInfo);
            }
            else if (collisionLayer == _missileLayer || collisionLayer == _movingObstacleLayer)
            {
                if (collisionLayer != _movingObstacleLayer)
                {
                    Singleton<ResourcesManager>.Instance.RemoveResourceInstance(collisionInfo.gameObject, false);
                }
                if (_godMode)
                {
                    Singleton<InfiniteObjectManager>.Instance.PrepareForRevive(false);
                    _onCollider = false;
                }
                else
                {
                    // A tracker whose z velocity is above -1, meaning the object is not coming at
                    // the player quickly, gives an ordinary hit. Otherwise, including when there
                    // is no tracker, the player is thrown against the camera.
                    VelocityTracker missileVelocityTracker = collisionInfo.transform.GetComponent<VelocityTracker>();
                    if (missileVelocityTracker && missileVelocityTracker.Velocity.z > -1f)
                    {
                        _gameManager.ObstacleCollision(collisionInfo, false);
                    }
                    else
                    {
                        // Without an active shield, the player is placed just in front of the
                        // camera with its collider and shadow disabled, and SlideDownCamera keeps
                        // it there while it slides down; ResetValues stops that coroutine.
                        if (_gameManager.IsGameActive() && !Singleton<PowerupsManager>.Instance.IsPowerupActive(PowerupTypes.Shield))
                        {
                            _shadowQuad.SetActive(false);
                            _capsuleCollider.enabled = false;
                            _onFloor = true;
                            transform.forward = CameraController.Instance.transform.forward;
                            transform.position = CameraController.Instance.transform.position + new Vector3(0.05f, -1.6f, 1f);
                            _slideDownCamera = StartCoroutine(SlideDownCamera());
                        }
                        _gameManager.ObstacleCollision(collisionInfo, true);
                        // check if this was a missile
                        if (collisionInfo.gameObject.GetComponent<Missile>() != null) {
                            if (OnGameOverByMissile != null) {
                                OnGameOverByMissile();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any ended contact clears the standing flag; CheckForFloor's ray usually decides floor
        /// contact anyway.
        /// </summary>
        private void OnCollisionExit()
        {
            _onCollider = false;
        }

        /// <summary>
        /// A ball trigger plays the kick animation on entry; on exit the ball object is hidden and
        /// its KickBall component kicked.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.layer == _ballLayer)
            {
                playerAnimation.KickBall();
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.gameObject.layer == _ballLayer)
            {
                other.gameObject.SetActive(false);
                other.GetComponent<KickBall>().Kick();
            }
        }

        /// <summary>
        /// Ends a boost or head start, then ramps speed from the current ForwardSpeed to 0 over 0.5
        /// s and plays the backward animation once stopped. The override stays at 0 until
        /// MountScooter, because the two-speed ModifySpeed never clears _modifySpeed itself.
        /// </summary>
        public void DismountScooter()
        {
            if (_isBoosting)
            {
                StopBoostSequence();
                Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Boost);
            }
            else if (_isHeadStarting)
            {
                StopHeadStartSequence();
            }
            if (!_isDismounted)
            {
                _isDismounted = true;
                ModifySpeed(ForwardSpeed, 0f, 0.5f, (System.Action)playerAnimation.StartAlternateBackward);
            }
        }

        /// <summary>
        /// Plays the forward animation, then after 0.5 s of unpaused time ramps from 0 back to
        /// NormalForwardSpeed over 0.5 s and clears the override with UnmodifySpeed. Calling it
        /// while mounted does nothing.
        /// </summary>
        public void MountScooter()
        {
            if (_isDismounted)
            {
                _isDismounted = false;
                playerAnimation.StartAlternateForward();
                InvokeAction(() =>
                {
                    ModifySpeed(0f, NormalForwardSpeed, 0.5f, (System.Action)UnmodifySpeed);
                }, 0.5f);
            }
        }

        /// <summary>
        /// Picks the rock debris material by level section; Level1, Tutorial and any unlisted
        /// section, Boss1 included, use the level 1 material.
        /// </summary>
        private void ChangeRockDestructionMaterial()
        {
            switch (Singleton<InfiniteObjectManager>.Instance.CurrentLevelSection)
            {
                case LevelSection.Level1:
                case LevelSection.Tutorial:
                default:
                    rockDestructionParticleSystem.GetComponent<Renderer>().material = _level1RockMaterial;
                    break;

                case LevelSection.Level2:
                case LevelSection.Boss2:
                    rockDestructionParticleSystem.GetComponent<Renderer>().material = _level2RockMaterial;
                    break;

                case LevelSection.Level3:
                case LevelSection.Boss3:
                    rockDestructionParticleSystem.GetComponent<Renderer>().material = _level3RockMaterial;
                    break;
            }
        }

        /// <summary>
        /// Pins the player just ahead of the camera each frame. After 0.75 s it starts sinking at a
        /// rate that grows with elapsed time, and y never goes below -1. The loop never ends by
        /// itself.
        /// </summary>
        private IEnumerator SlideDownCamera()
        {
            float start = Time.time + 0.75f;
            float down = 0f;
            while (true)
            {
                down += -transform.up.y * (Mathf.Max(0f, Time.time - start) * 3f) * Time.deltaTime;
                Vector3 position = transform.position;
                position.x = 0.05f + CameraController.Instance.transform.position.x;
                position.y = Mathf.Max(-1f, -1.35f + CameraController.Instance.transform.position.y + down);
                position.z = 2.2f + CameraController.Instance.transform.position.z;
                transform.position = position;
                yield return null;
            }
        }

        /// <summary>
        /// Casts from the collider center along the player's down axis to place and fade the
        /// shadow, compute NonJumpHeight and decide floor contact. Contact needs the hit within
        /// half the collider height plus _floorDetectDistance. Without it, space counts contact
        /// when the collider bottom is at or below y 0, and the other modes fall back to
        /// _onCollider.
        /// </summary>
        private bool CheckForFloor()
        {
            Vector3 currentPosition = transform.TransformPoint(_capsuleCollider.center);
            Vector3 direction = -transform.up;
            RaycastHit hitInfo;
            if (Physics.Raycast(currentPosition, direction, out hitInfo, float.PositiveInfinity, (1 << _platformLayer) | (1 << _obstacleLayer)))
            {
                _shadowQuad.SetActive(true);
                _shadowQuad.transform.forward = -hitInfo.normal;
                Vector3 adjustedShadowPosition = hitInfo.point + _shadowQuad.transform.TransformVector(_shadowOffset);
                _shadowQuad.transform.position = adjustedShadowPosition;
                // The shadow grows and fades as the player rises up to one unit above it. At 0.5
                // units the factor is 0.5, giving 1.25 times the initial scale and opacity 0.5;
                // above one unit it stays at 1.5 times and fully transparent.
                float shadowLerpFactor = Mathf.InverseLerp(adjustedShadowPosition.y, adjustedShadowPosition.y + 1f, transform.position.y);
                _shadowQuad.transform.localScale = (shadowLerpFactor / 2f + 1f) * _initialShadowScale;
                _shadowQuad.GetComponent<MeshRenderer>().material.SetFloat(_shadowOpacityID, 1f - shadowLerpFactor);
                float boostDetectionHeight = 1.3f;
                Bounds collidedObstacleBounds = hitInfo.collider.bounds;
                // A short, low obstacle just below (hit closer than 1.3, top under 1.3, shorter
                // than 2 along z) counts as ground at 0. Otherwise the ground is the hit point,
                // but never lower than 1.3 under the player.
                if (hitInfo.distance < boostDetectionHeight && collidedObstacleBounds.max.y < boostDetectionHeight && collidedObstacleBounds.size.z < 2f)
                {
                    NonJumpHeight = 0f;
                }
                else
                {
                    NonJumpHeight = Mathf.Max(hitInfo.point.y, transform.position.y - boostDetectionHeight);
                }
                if (hitInfo.distance <= _capsuleCollider.height / 2f + _floorDetectDistance)
                {
                    _floorNormal = hitInfo.normal;
                    _floorNormal.x = 0f;
                    return true;
                }
            }
            else
            {
                _shadowQuad.SetActive(false);
            }
            if (_inSpace)
            {
                float playerBottom = currentPosition.y - _capsuleCollider.height / 2f;
                if (playerBottom <= 0f)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return _onCollider;
            }
        }

        /// <summary>
        /// Sorts a platform or obstacle contact by its first contact normal. A mostly upward normal
        /// (y at least 0.5) is a landing. A mostly sideways normal pushes the player one lane away
        /// and stumbles. A normal facing back along z is a frontal hit, which counts only when the
        /// contact is at least 0.1 above the player's origin; lower frontal contacts are ignored.
        /// </summary>
        private void Collision(Collision collisionInfo)
        {
            Vector3 contactPoint = collisionInfo.contacts[0].point;
            Vector3 contactNormal = collisionInfo.contacts[0].normal;
            if (contactNormal.y < 0.5f)
            {
                if (contactNormal.x < -0.5f || contactNormal.x > 0.5f)
                {
                    float sideColliderOffsetX = transform.InverseTransformPoint(contactPoint).x;
                    // Contact on the player's left (negative local x) moves it right, and contact
                    // on the right moves it left; already in the edge lane, ChangeSlots turns this
                    // into a stumble.
                    if (sideColliderOffsetX < 0f)
                    {
                        ChangeSlots(true);
                    }
                    else if (sideColliderOffsetX > 0f)
                    {
                        ChangeSlots(false);
                    }
                    ObstacleCollision(collisionInfo);
                }
                else if (contactNormal.z < 0f)
                {
                    float frontalColliderOffsetY = transform.InverseTransformPoint(_capsuleCollider.bounds.ClosestPoint(collisionInfo.contacts[0].point)).y;
                    if (frontalColliderOffsetY >= 0.1f)
                    {
                        // In the tutorial, unless a shield is active, a frontal hit restarts from
                        // the checkpoint instead of ending the game.
                        if (_gameManager.tutorialOn && !Singleton<PowerupsManager>.Instance.IsPowerupActive(PowerupTypes.Shield))
                        {
                            ResetToLastCheckpoint();
                        }
                        else 
                        {
                            if (_godMode)
                            {
                                Singleton<InfiniteObjectManager>.Instance.PrepareForRevive(false);
                                _onCollider = false;
                            }
                            else
                            {
                                _gameManager.ObstacleCollision(collisionInfo, false);
                            }
                        }
                    }
                }
            }
            else
            {
                // Vertical Rigidbody speed is cleared so the body rests on the surface, and the
                // standing flag lets a buffered DelayedJump fire.
                Vector3 velocity = _rigidbody.velocity;
                velocity.y = 0f;
                _rigidbody.velocity = velocity;
                _onCollider = true;
                Land();
            }
        }

        /// <summary>
        /// Puts the lane back to the checkpoint's x, read as a slot value, and ends the tutorial
        /// attempt.
        /// </summary>
        private void ResetToLastCheckpoint()
        {
            DataManager.instance.SetTutorialScore(true);
            currentSlotPosition = (SlotPosition)(int)GameManager.instance.TutorialCheckpoint.x;
            _gameManager.GameOverTutorial(GameOverType.JumpObstacle);
        }

        /// <summary>
        /// Effects play only for landings faster than 1 unit per second in either direction and
        /// never in space, and a hurried landing uses the bash sound. Only a downward velocity is
        /// reset to 0 and ends the jump, so touching a ledge while still rising keeps the upward
        /// motion.
        /// </summary>
        private void Land()
        {
            if (_verticalVelocity < -1f || _verticalVelocity > 1f)
            {
                if (!_inSpace)
                {
                    SetParticles(landingParticleSystem, true);
                    if (_isHurryingDown)
                    {
                        AudioManager.instance.PlaySoundEffect(SoundEffects.BashSoundEffect);
                    }
                    else
                    {
                        AudioManager.instance.PlayPlayerSound(PlayerSound.Land);
                    }
                }
            }
            if (_verticalVelocity < 0f)
            {
                _verticalVelocity = 0f;
                _isJumping = false;
            }
            _isHurryingDown = false;
        }

        /// <summary>
        /// Ignored until movementEnabled is set. Right adds 1 to the slot value and left subtracts
        /// 1, clamped to -1..1; moving right from 1 stays at 1, which the overload treats as
        /// bumping the edge.
        /// </summary>
        public void ChangeSlots(bool right)
        {
            if (movementEnabled)
            {
                SlotPosition targetSlot = (SlotPosition)Mathf.Clamp((int)currentSlotPosition + (right ? 1 : -1), -1, 1);
                ChangeSlots(targetSlot, right);
            }
        }

        /// <summary>
        /// Moves straight to a slot, taking the direction from comparing slot values; setting the
        /// current slot does nothing rather than stumbling.
        /// </summary>
        public void SetSlotPosition(SlotPosition slotPosition)
        {
            if (slotPosition != currentSlotPosition)
            {
                ChangeSlots(slotPosition, (int)slotPosition > (int)currentSlotPosition);
            }
        }

        /// <summary>
        /// The same slot means the player pushed against an edge or wall, so it stumbles without
        /// sound. Otherwise the new lane is stored for FixedUpdate to steer toward, and the booster
        /// and dust particles get a sideways kick in the move direction.
        /// </summary>
        public void ChangeSlots(SlotPosition targetSlot, bool right)
        {
            if (targetSlot == currentSlotPosition)
            {
                StartStumble(right, false);
            }
            else
            {
                playerAnimation.SetStrafeDir(right);
                AudioManager.instance.PlayPlayerSound(PlayerSound.Strafe);
                currentSlotPosition = targetSlot;
                _boostParticleVelocity = (right ? boosterParticleHorizontalSpeed : (-boosterParticleHorizontalSpeed));
                _dustParticleVelocity = (right ? dustParticleHorizontalSpeed : (-dustParticleHorizontalSpeed));
            }
        }

        public SlotPosition GetCurrentSlotPosition()
        {
            return currentSlotPosition;
        }

        /// <summary>
        /// Does nothing while boosting. In space it raises the flight height one step: 0 to 1.25,
        /// 1.25 to 2.5, and nothing at the top. On the ground, or in the air when allowMidAir is
        /// set, it sets the upward velocity. In the air otherwise it buffers the jump through
        /// DelayedJump, once per time in the air.
        /// </summary>
        public void Jump(bool allowMidAir)
        {
            if (!_isBoosting)
            {
                if (_inSpace)
                {
                    if (_spaceHeight == _spaceMidHeight)
                    {
                        _spaceHeight = _spaceMidHeight + _spaceHeightStep;
                    }
                    else if (_spaceHeight == (_spaceMidHeight - _spaceHeightStep))
                    {
                        _spaceHeight = _spaceMidHeight;
                    }
                }
                else if (!_onFloor && !allowMidAir)
                {
                    if (!_isJumpingBeforeLanding)
                    {
                        _isJumpingBeforeLanding = true;
                        StartCoroutine("DelayedJump");
                    }
                }
                else
                {
                    // A power jump multiplies the force and leaves _isJumping false, with no jump
                    // sound and no OnJump event.
                    if (Singleton<PowerupsManager>.Instance.IsPowerupActive(PowerupTypes.PowerJump))
                    {
                        _verticalVelocity = _jumpForce * highJumpMultiplier;
                        _isJumping = false;
                    }
                    else
                    {
                        _verticalVelocity = _jumpForce;
                        _isJumping = true;
                        AudioManager.instance.PlayPlayerSound(PlayerSound.Jump);
                        if (OnJump != null)
                        {
                            OnJump();
                        }
                    }
                    _isHurryingDown = false;
                    playerAnimation.HurryDown(false);
                    playerAnimation.Jump();
                }
            }
        }

        /// <summary>
        /// A head start is ended outright. A plain boost is ended, its powerup deactivated and the
        /// speed override dropped at once. Then, in space, the flight height drops one step. In the
        /// air, a buffered jump is cancelled and the player hurries down. On the ground, only the
        /// slide animation starts; StartDuck does the collider change.
        /// </summary>
        public void Duck()
        {
            if (_isBoosting)
            {
                if (_isHeadStarting)
                {
                    StopHeadStartSequence();
                }
                else
                {
                    StopBoostSequence();
                    Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Boost);
                    if (_modifySpeedCoroutine != null)
                    {
                        StopCoroutine(_modifySpeedCoroutine);
                        _modifySpeedCoroutine = null;
                        _modifySpeed = false;
                    }
                }
            }
            if (_inSpace)
            {
                if (_spaceHeight == _spaceMidHeight + _spaceHeightStep)
                {
                    _spaceHeight = _spaceMidHeight;
                }
                else if (_spaceHeight == _spaceMidHeight)
                {
                    _spaceHeight = _spaceMidHeight - _spaceHeightStep;
                }
            }
            else if (!_onFloor)
            {
                if (_isJumpingBeforeLanding)
                {
                    _isJumpingBeforeLanding = false;
                    StopCoroutine("DelayedJump");
                }
                _isHurryingDown = true;
                playerAnimation.HurryDown(true);
                // A player already falling faster than the hurry-down speed keeps that speed.
                if (_verticalVelocity > -_hurryDownForce)
                {
                    _verticalVelocity = -_hurryDownForce;
                }
            }
            else if (!_isDucking)
            {
                playerAnimation.Slide();
            }
        }

        /// <summary>
        /// Shrinks the capsule and lowers its center so the bottom stays in place: height 2 and
        /// center 1 become about 0.91 and 0.45. Repeated calls do nothing until StopDuck.
        /// </summary>
        public void StartDuck()
        {
            if (!_isDucking)
            {
                _isDucking = true;
                float colliderHeight = _capsuleCollider.height;
                colliderHeight /= _duckColliderMultiplier;
                Vector3 center = _capsuleCollider.center;
                center.y -= (_capsuleCollider.height - colliderHeight) / 2f;
                _capsuleCollider.height = colliderHeight;
                _capsuleCollider.center = center;
                if (OnDuck != null)
                {
                    OnDuck();
                }
            }
        }

        /// <summary>
        /// Restores the height by the same factor and sets the center to half the height, placing
        /// the capsule bottom at the local origin.
        /// </summary>
        public void StopDuck()
        {
            if (_isDucking)
            {
                _isDucking = false;
                float colliderHeight = _capsuleCollider.height;
                colliderHeight *= _duckColliderMultiplier;
                _capsuleCollider.height = colliderHeight;
                Vector3 center = _capsuleCollider.center;
                center.y = _capsuleCollider.height / 2f;
                _capsuleCollider.center = center;
            }
        }

        /// <summary>
        /// Switches into or out of space flight. It clears jump and floor state, ends any boost,
        /// toggles gravity, enables movement and moves the player to a fixed z for the new section.
        /// Entering starts at the middle flight height with space particles and sounds; leaving
        /// turns speed progression back on and stops the boost loop sound. OnSpaceTransition fires
        /// last, after the position is set.
        /// </summary>
        public void Space(bool inSpace)
        {
            _onCollider = false;
            _isJumping = false;
            _isJumpingBeforeLanding = false;
            _isHurryingDown = false;
            _inSpace = inSpace;
            Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Boost);
            _useGravity = !inSpace;
            _boosterCoinsTrail.Clear();
            playerAnimation.Space(inSpace);
            ChangeRockDestructionMaterial();
            movementEnabled = true;
            inAirTime = 0f;
            UnmodifySpeed();
            Vector3 position = transform.position;
            position.z = (inSpace ? (-265f * spaceOffsetMultiplier) : 1f);
            transform.forward = Vector3.forward;
            _verticalVelocity = 0f;
            if (inSpace)
            {
                _spaceHeight = _spaceMidHeight;
                position.y = _spaceMidHeight;
                spaceParticles.Play();
                AudioManager.instance.SwitchAmbientSound(AmbientSound.Space);
                AudioManager.instance.PlayBackgroundMusic(true, BackgroundMusic.Normal);
                AudioManager.instance.PlayAmbientSounds(true);
                AudioManager.instance.PlaySoundEffect(SoundEffects.BoostStart);
                AudioManager.instance.PlaySoundEffect(SoundEffects.BoostLoop);
            }
            else
            {
                _distanceOffset = 60f;
                _movementIncrease = true;
                spaceParticles.Stop();
                spaceParticles.Clear();
                AudioManager.instance.PlayAmbientSounds(true);
                AudioManager.instance.StopSoundEffect(SoundEffects.BoostLoop);
            }
            // _lastPosition follows the move, so the jump in z is not counted as distance or score
            // in the next Update.
            transform.position = position;
            _lastPosition = transform.position;
            if (OnSpaceTransition != null)
            {
                OnSpaceTransition(inSpace);
            }
        }

        /// <summary>
        /// Non-fatal hit: plays the collision particles at the contact, stumbles toward the side
        /// given by the contact normal and raises OnObstacleCollision. Does nothing once the
        /// component has disabled itself.
        /// </summary>
        public void ObstacleCollision(Collision collisionInfo)
        {
            if (enabled)
            {
                StartParticleSystem(collisionParticleSystem, collisionInfo.contacts[0].point, collisionInfo.contacts[0].normal);
                StartStumble(collisionInfo.contacts[0].normal.x < 0f, true);
                if (OnObstacleCollision != null)
                {
                    OnObstacleCollision();
                }
            }
        }

        /// <summary>
        /// Same as the overload above for a hit without contact data: the particles play at the
        /// player facing back, and the stumble goes to the right.
        /// </summary>
        public void ObstacleCollision()
        {
            if (enabled)
            {
                StartParticleSystem(collisionParticleSystem, transform.position, Vector3.back);
                StartStumble(true, true);
                if (OnObstacleCollision != null)
                {
                    OnObstacleCollision();
                }
            }
        }

        /// <summary>
        /// A stumbleDuration of zero or less turns stumbling off. The coroutine is started by name
        /// so GamePaused can stop and restart it by name.
        /// </summary>
        private void StartStumble(bool hitRight, bool withSound)
        {
            if (stumbleDuration > 0f)
            {
                isStumbling = true;
                stumbleData.duration = stumbleDuration;
                StartCoroutine("Stumble");
                playerAnimation.Stumble(hitRight);
                if (withSound)
                {
                    AudioManager.instance.PlaySoundEffect(SoundEffects.ObstacleCollisionSoundEffect);
                }
            }
        }

        /// <summary>
        /// Reactivates the object if needed, then restarts the effect at the given point, facing
        /// along the normal; stopping and clearing first keeps earlier particles from carrying
        /// over.
        /// </summary>
        public void StartParticleSystem(ParticleSystem particleSystem, Vector3 position, Vector3 normal)
        {
            if (!particleSystem.gameObject.activeSelf)
            {
                particleSystem.gameObject.SetActive(true);
            }
            particleSystem.Stop();
            particleSystem.transform.position = position;
            particleSystem.transform.forward = normal;
            particleSystem.Clear();
            particleSystem.Play();
        }

        /// <summary>
        /// WaitForSeconds follows scaled time; stumbleData keeps the start time and duration that
        /// pause handling works with.
        /// </summary>
        private IEnumerator Stumble()
        {
            stumbleData.startTime = Time.time;
            yield return new WaitForSeconds(stumbleData.duration);
            isStumbling = false;
            yield break;
        }

        /// <summary>
        /// Checks once per frame whether the player stands on a collider and jumps when it does,
        /// giving up after maxJumpBeforeLandingTime. The elapsed time lives in delayedJumpData, so
        /// a pause that stops and restarts the routine continues the same time budget.
        /// </summary>
        private IEnumerator DelayedJump()
        {
            while (true)
            {
                delayedJumpData.duration += Time.deltaTime;
                if (delayedJumpData.duration > maxJumpBeforeLandingTime)
                {
                    break;
                }
                if (!_onCollider)
                {
                    yield return new WaitForEndOfFrame();
                }
                else
                {
                    Jump(false);
                    break;
                }
            }
            _isJumpingBeforeLanding = false;
            delayedJumpData.duration = 0f;
            yield break;
        }

        /// <summary>
        /// Primary coins play the coin effect; any other pickup plays the powerup effect.
        /// </summary>
        public void CoinCollected(bool primaryCoin)
        {
            if (primaryCoin)
            {
                coinCollectionParticleSystem.Play();
            }
            else
            {
                powerupCollectionParticleSystem.Play();
            }
        }

        public void BossVictory()
        {
            playerAnimation.BossVictory();
        }

        /// <summary>
        /// Stops buffered jumps, motion and effects, deactivates all powerups and unsubscribes from
        /// pausing. A pit fall skips the game-over animation, and a jump-obstacle death shows
        /// knockout stars after one second. A player still in the air keeps the component enabled,
        /// so Update and FixedUpdate can let it fall before it freezes.
        /// </summary>
        public void GameOver(GameOverType gameOverType)
        {
            StopCoroutine("DelayedJump");
            delayedJumpData.duration = 0f;
            _rigidbody.velocity = Vector3.zero;
            if (gameOverType == GameOverType.JumpObstacle)
            {
                Invoke("EnableKnockoutParticles", 1f);
            }
            foreach (UnityEngine.ParticleSystem particleSystem in dustParticleSystems)
            {
                SetParticles(particleSystem, false);
            }
            SetParticles(speedLinesParticleSystem, false);
            if (gameOverType != GameOverType.Pit)
            {
                playerAnimation.GameOver(gameOverType);
            }
            Singleton<PowerupsManager>.Instance.DeactivateAllPowerups();
            _gameManager.OnPauseGame -= GamePaused;
            enabled = !_onFloor;
            if (!enabled)
            {
                _rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            }
        }

        private void EnableKnockoutParticles()
        {
            knockoutStarsRoot.SetActive(true);
        }

        /// <summary>
        /// Uses up the shield, prepares the level for a revive, and plays the ordinary stumble and
        /// an explosion instead of ending the run.
        /// </summary>
        public void CollisionWithShield(Collision info)
        {
            Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Shield);
            Singleton<InfiniteObjectManager>.Instance.PrepareForRevive(false);
            _onCollider = false;
            ObstacleCollision(info);
            PlayExplosionParticles();
        }

        public void CollisionWithShield()
        {
            Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Shield);
            Singleton<InfiniteObjectManager>.Instance.PrepareForRevive(false);
            _onCollider = false;
            ObstacleCollision();
            PlayExplosionParticles();
        }

        /// <summary>
        /// A fixed seed gives the same explosion pattern each time, and Simulate(0) restarts the
        /// system before it plays.
        /// </summary>
        public void PlayExplosionParticles()
        {
            explosionParticles.randomSeed = 2u;
            explosionParticles.Simulate(0f);
            explosionParticles.Play();
        }

        /// <summary>
        /// Replaces any running offset routine with one that shapes the boost height across the
        /// given bounds.
        /// </summary>
        public void SetBoostOffsetCurve(AnimationCurve offsetCurve, Bounds bounds)
        {
            if (_boostOffsetRoutine != null)
            {
                StopCoroutine(_boostOffsetRoutine);
            }
            _boostOffsetRoutine = StartCoroutine(CalculateBoostOffsetRoutine(offsetCurve, bounds));
        }

        /// <summary>
        /// Take-off curve. boostCurve's first key is replaced by the height at boost start, and on
        /// each step the key at index 1 is replaced by the current _boostHeight, which other
        /// routines may change meanwhile. The curve length is read before editing. Time advances
        /// only while enabled, and each step waits for the next physics step. The edits change the
        /// boostCurve field itself.
        /// </summary>
        private IEnumerator BoostActivationCurveRoutine()
        {
            _useCustomBoostHeight = true;
            float t = 0f;
            float curveLength = boostCurve.keys.Last().time;
            boostCurve.RemoveKey(0);
            boostCurve.AddKey(new Keyframe(0f, transform.position.y, 0f, 0f));
            while (t < curveLength)
            {
                if (enabled)
                {
                    boostCurve.RemoveKey(1);
                    boostCurve.AddKey(new Keyframe(curveLength, _boostHeight, 0f, 0f));
                    _customBoostHeight = boostCurve.Evaluate(t);
                    t += Time.deltaTime;
                }
                yield return new WaitForFixedUpdate();
            }
            _useCustomBoostHeight = false;
            _boostHeightRoutine = null;
            yield break;
        }

        /// <summary>
        /// Maps the player's z within the bounds onto curve time: with bounds 100 to 140, a curve
        /// length of 2 and z at 110, t is 0.5. InverseLerp clamps, so before the start or past the
        /// end t reaches 0 or the length, and the routine restores boosterHeight and ends. A call
        /// made while the player is still before bounds.min therefore ends on its first enabled
        /// frame.
        /// </summary>
        private IEnumerator CalculateBoostOffsetRoutine(AnimationCurve offsetCurve, Bounds bounds)
        {
            float curveLength = offsetCurve.keys.Last().time;
            while (true)
            {
                if (enabled)
                {
                    float t = Mathf.InverseLerp(bounds.min.z, bounds.max.z, transform.position.z) * curveLength;
                    if (t == 0f || t == curveLength)
                    {
                        _boostHeight = boosterHeight;
                        _boostOffsetRoutine = null;
                        break;
                    }
                    _boostHeight = offsetCurve.Evaluate(t);
                }
                yield return null;
            }
            yield break;
        }

        /// <summary>
        /// Restarts the boost sequence and sets a headStartSpeed override that ramps up over 0.5 s,
        /// holds until 60 s have passed and ramps back over 0.5 s. It also starts the landing
        /// routine that ends the sequence over a safe block.
        /// </summary>
        public void StartHeadStartSequence()
        {
            _isHeadStarting = true;
            if (_isBoosting)
            {
                StopBoostSequence();
            }
            StartBoostSequence();
            ModifySpeed(headStartSpeed, 60f, 0.5f, 0.5f, null);
            _landingHeightCoroutine = StartCoroutine(SafeBoosterLandingCoroutine());
            if (OnHeadStart != null)
            {
                OnHeadStart(true);
            }
        }

        /// <summary>
        /// Ends the boost, drops the speed override at once and reports the end of the head start
        /// through OnHeadStart.
        /// </summary>
        private void StopHeadStartSequence()
        {
            StopBoostSequence();
            inAirTime = 0f;
            UnmodifySpeed();
            _isHeadStarting = false;
            if (OnHeadStart != null)
            {
                OnHeadStart(false);
            }
        }

        /// <summary>
        /// Puts the player into flight: gravity off, jump state cleared, particle and take-off
        /// routines restarted, jetpack sound on. IgnoreLayerCollision changes the global collision
        /// matrix for the player's layer against platforms, obstacles, missiles and moving
        /// obstacles, so every object on that layer passes through them until StopBoostSequence
        /// restores it.
        /// </summary>
        public void StartBoostSequence()
        {
            transform.forward = Vector3.forward;
            _verticalVelocity = 0f;
            _onCollider = false;
            _isJumping = false;
            _isHurryingDown = false;
            _useGravity = false;
            _isBoosting = true;
            if (_boosterParticlesRoutine != null)
            {
                StopCoroutine(_boosterParticlesRoutine);
            }
            if (_boostHeightRoutine != null)
            {
                StopCoroutine(_boostHeightRoutine);
            }
            _boosterParticlesRoutine = StartCoroutine(BoosterParticlesRoutine());
            _boostHeightRoutine = StartCoroutine(BoostActivationCurveRoutine());
            _boostHeight = boosterHeight;
            playerAnimation.HurryDown(false);
            playerAnimation.Space(true);
            AudioManager.instance.PlaySoundEffect(SoundEffects.JetpackStart);
            AudioManager.instance.PlaySoundEffect(SoundEffects.JetpackLoop);
            if (_isJumpingBeforeLanding)
            {
                _isJumpingBeforeLanding = false;
                StopCoroutine("DelayedJump");
            }
            Physics.IgnoreLayerCollision(gameObject.layer, _platformLayer, true);
            Physics.IgnoreLayerCollision(gameObject.layer, _obstacleLayer, true);
            Physics.IgnoreLayerCollision(gameObject.layer, _missileLayer, true);
            Physics.IgnoreLayerCollision(gameObject.layer, _movingObstacleLayer, true);
        }

        /// <summary>
        /// Undoes StartBoostSequence. It stops its routines and the landing routine, resets
        /// heights, model rotation and gravity, re-enables the collider, restores layer collisions
        /// and raises OnBoosterDeactivation. It also runs when no boost is active, as ResetValues
        /// calls it unconditionally.
        /// </summary>
        private void StopBoostSequence()
        {
            _safeBlock = null;
            if (_boosterParticlesRoutine != null)
            {
                StopCoroutine(_boosterParticlesRoutine);
                _boosterParticlesRoutine = null;
            }
            if (_boostHeightRoutine != null)
            {
                StopCoroutine(_boostHeightRoutine);
                _boostHeightRoutine = null;
                _useCustomBoostHeight = false;
            }
            if (_landingHeightCoroutine != null)
            {
                StopCoroutine(_landingHeightCoroutine);
                _landingHeightCoroutine = null;
            }
            _boostHeight = boosterHeight;
            playerAnimation.Space(false);
            AudioManager.instance.StopSoundEffect(SoundEffects.JetpackLoop);
            Singleton<PowerupsManager>.Instance.DeactivatePowerup(PowerupTypes.Boost);
            ClearModelRotation();
            _useGravity = true;
            _isBoosting = false;
            _capsuleCollider.enabled = true;
            Physics.IgnoreLayerCollision(gameObject.layer, _platformLayer, false);
            Physics.IgnoreLayerCollision(gameObject.layer, _obstacleLayer, false);
            Physics.IgnoreLayerCollision(gameObject.layer, _missileLayer, false);
            Physics.IgnoreLayerCollision(gameObject.layer, _movingObstacleLayer, false);
            if (OnBoosterDeactivation != null)
            {
                OnBoosterDeactivation();
            }
        }

        /// <summary>
        /// Waits for a new safe block, or for the boss to be waiting for battle, and plans a
        /// descent window around it. A block at z 500 of size 40 gives start 480 and end 515, and
        /// the loop runs until z 510 (end plus the -5 offset again); a boss at z 200 gives a window
        /// from 160 to 180. Across the window landingCurve lowers the height from boosterHeight to
        /// 0.75 and moves speed from boosterSpeed toward NormalForwardSpeed + 5. Then the boost
        /// ends and the coin trail is cleared.
        /// </summary>
        private IEnumerator SafeBoosterLandingCoroutine()
        {
            _safeBlock = null;
            float distanceOffset = 0f;
            bool bossFight = false;
            // Checks once per frame; the block arrives through HandleSafeBlockGeneration.
            while (_safeBlock == null)
            {
                if (BossController.Instance.CurrentState == BossController.State.WaitingForBattle)
                {
                    bossFight = true;
                    break;
                }
                yield return null;
            }
            float startDistance;
            if (bossFight)
            {
                distanceOffset = 15f;
                startDistance = BossController.Instance.transform.position.z - 25f;
            }
            else
            {
                startDistance = _safeBlock.transform.position.z;
                distanceOffset = _safeBlock.GetComponent<LevelPiece>().size / 2f;
            }
            float start = startDistance - distanceOffset;
            float endOffset = -5f;
            float end = startDistance + distanceOffset + endOffset;
            while (transform.position.z < start)
            {
                yield return null;
            }
            while (transform.position.z < end + endOffset)
            {
                // While the component is disabled, as during a pause, height and speed are left
                // unchanged.
                if (enabled)
                {
                    float percentage = landingCurve.Evaluate(Mathf.InverseLerp(start, end + endOffset, transform.position.z));
                    _boostHeight = Mathf.Lerp(boosterHeight, 0.75f, percentage);
                    _modifiedSpeed = Mathf.Lerp(boosterSpeed, NormalForwardSpeed + 5f, percentage);
                }
                yield return null;
            }
            StopBoostSequence();
            UnmodifySpeed();
            _boosterCoinsTrail.length = 0f;
            _boosterCoinsTrail.Clear();
            yield break;
        }

        /// <summary>
        /// Gives the booster flames the same sideways drift as the dust in Update; ChangeSlots sets
        /// _boostParticleVelocity, and it decays each frame. Runs until StopBoostSequence stops it.
        /// </summary>
        private IEnumerator BoosterParticlesRoutine()
        {
            _boostParticleVelocity = 0f;
            while (true)
            {
                if (enabled)
                {
                    for (int systemIndex = 0; systemIndex < boosterParticleSystems.Length; systemIndex++)
                    {
                        UnityEngine.ParticleSystem.Particle[] particles = new UnityEngine.ParticleSystem.Particle[boosterParticleSystems[systemIndex].particleCount];
                        int particleCount = boosterParticleSystems[systemIndex].GetParticles(particles);
                        for (int particleIndex = 0; particleIndex < particleCount; particleIndex++)
                        {
                            particles[particleIndex].velocity = new Vector3((particles[particleIndex].lifetime / particles[particleIndex].startLifetime) * _boostParticleVelocity, 0f, boosterParticleSystems[systemIndex].startSpeed);
                        }
                        boosterParticleSystems[systemIndex].SetParticles(particles, particleCount);
                        _boostParticleVelocity = Mathf.Lerp(_boostParticleVelocity, 0f, Time.deltaTime * boosterParticleHorizontalSpeedDecrease);
                    }
                }
                yield return null;
            }
        }

        /// <summary>
        /// Pauses or resumes particles, freezes or releases the body, and stops or restarts the
        /// Stumble and DelayedJump routines by name. Disabling the component stops Update and
        /// FixedUpdate, but coroutines started by handle keep running; they check enabled or
        /// gamePaused themselves.
        /// </summary>
        private void GamePaused(bool paused)
        {
            TogglePlayerParticleSystemsPlayback(paused);
            _rigidbody.constraints = (paused ? RigidbodyConstraints.FreezeAll : RigidbodyConstraints.FreezeRotation);
            if (isStumbling)
            {
                if (paused)
                {
                    StopCoroutine("Stumble");
                    stumbleData.CalculateNewDuration();
                }
                else
                {
                    StartCoroutine("Stumble");
                }
            }
            if (_isJumpingBeforeLanding)
            {
                if (paused)
                {
                    StopCoroutine("DelayedJump");
                }
                else
                {
                    StartCoroutine("DelayedJump");
                }
            }
            enabled = !paused;
        }

        /// <summary>
        /// Starts only a system that is not already playing, so calling it every frame, as Update
        /// does for dust, does not restart it; stopping also clears live particles. The parameter
        /// hides the component's enabled property inside this method.
        /// </summary>
        public void SetParticles(ParticleSystem particleSystem, bool enabled)
        {
            if (enabled)
            {
                if (!particleSystem.isPlaying)
                {
                    particleSystem.Play();
                    particleSystem.enableEmission = true;
                }
            }
            else if (particleSystem.isPlaying || particleSystem.enableEmission)
            {
                particleSystem.Stop();
                particleSystem.enableEmission = false;
                particleSystem.Clear();
            }
        }

        /// <summary>
        /// Stops and empties each effect listed here, including every booster and dust system; used
        /// on reset.
        /// </summary>
        private void ClearPlayerParticleSystems()
        {
            rockDestructionParticleSystem.Stop();
            rockDestructionParticleSystem.Clear();
            coinCollectionParticleSystem.Stop();
            coinCollectionParticleSystem.Clear();
            collisionParticleSystem.Stop();
            collisionParticleSystem.Clear();
            landingParticleSystem.Stop();
            landingParticleSystem.Clear();
            explosionParticles.Stop();
            explosionParticles.Clear();
            speedLinesParticleSystem.Stop();
            speedLinesParticleSystem.Clear();
            spaceParticles.Stop();
            spaceParticles.Clear();
            for (int particleSystemsIndex = 0; particleSystemsIndex < boosterParticleSystems.Length; particleSystemsIndex++)
            {
                boosterParticleSystems[particleSystemsIndex].Stop();
                boosterParticleSystems[particleSystemsIndex].Clear();
            }
            for (int particleSystemsIndex = 0; particleSystemsIndex < dustParticleSystems.Length; particleSystemsIndex++)
            {
                dustParticleSystems[particleSystemsIndex].Stop();
                dustParticleSystems[particleSystemsIndex].Clear();
            }
        }

        /// <summary>
        /// Pauses only systems that are playing and resumes only those that are paused, so systems
        /// stopped before the pause stay stopped.
        /// </summary>
        private void TogglePlayerParticleSystemsPlayback(bool isPaused)
        {
            ToggleParticleSystemPlayback(rockDestructionParticleSystem, isPaused);
            ToggleParticleSystemPlayback(coinCollectionParticleSystem, isPaused);
            ToggleParticleSystemPlayback(collisionParticleSystem, isPaused);
            ToggleParticleSystemPlayback(landingParticleSystem, isPaused);
            ToggleParticleSystemPlayback(explosionParticles, isPaused);
            ToggleParticleSystemPlayback(speedLinesParticleSystem, isPaused);
            ToggleParticleSystemPlayback(spaceParticles, isPaused);
            for (int particleSystemsIndex = 0; particleSystemsIndex < boosterParticleSystems.Length; particleSystemsIndex++)
            {
                ToggleParticleSystemPlayback(boosterParticleSystems[particleSystemsIndex], isPaused);
            }
            for (int particleSystemsIndex = 0; particleSystemsIndex < dustParticleSystems.Length; particleSystemsIndex++)
            {
                ToggleParticleSystemPlayback(dustParticleSystems[particleSystemsIndex], isPaused);
            }
        }

        private void ToggleParticleSystemPlayback(ParticleSystem particleSystem, bool isPaused)
        {
            if (isPaused)
            {
                if (particleSystem.isPlaying)
                {
                    particleSystem.Pause(true);
                }
            }
            else if (particleSystem.isPaused)
            {
                particleSystem.Play(true);
            }
        }

        /// <summary>
        /// Places the trail ahead of the player: at z 100 with ForwardSpeed 20 and boosterSpeed 40
        /// it starts at z 170. It is then regenerated with the given length.
        /// </summary>
        private void PlaceBoosterCoinTrail(float distance)
        {
            Vector3 boosterCoinTrailPosition = _boosterCoinsTrail.transform.position;
            boosterCoinTrailPosition.z = transform.position.z + 40f + (ForwardSpeed + boosterSpeed) / 2f;
            _boosterCoinsTrail.transform.position = boosterCoinTrailPosition;
            _boosterCoinsTrail.length = distance;
            _boosterCoinsTrail.Generate();
        }

        /// <summary>
        /// CoinMagnet turns on the magnet trigger, and ScoreDoubler doubles the final score
        /// multiplier. PowerJump snaps speed to the table maximum for 1 s with no ramps and jumps
        /// even in mid-air. Boost restarts flight with a boosterSpeed override and the landing
        /// routine, lays the coin trail and reports the distance: with NormalForwardSpeed 20,
        /// boosterSpeed 40 and a 5 s duration it is 20 + 40 × 4 = 180.
        /// </summary>
        void _HandlePowerupActivated(PowerupTypes powerupType) 
        {
            switch (powerupType) {
                case PowerupTypes.CoinMagnet:
                    coinMagnetTrigger.SetActive(true);
                    break;
                case PowerupTypes.ScoreDoubler:
                    DataManager.instance.SetScoreFinalMultiplier(2);
                    break;
                case PowerupTypes.PowerJump:
                    ModifySpeed(maxForwardSpeed, 1f, 0f, 0f); 
                    Jump(true);
                    break;
                case PowerupTypes.Boost:
                    if (_isBoosting) {
                        StopBoostSequence();
                    }
                    StartBoostSequence();
                    ModifySpeed(boosterSpeed, 60f, 0.5f, 0.5f);
                    _landingHeightCoroutine = StartCoroutine(SafeBoosterLandingCoroutine());
                    float boostDistance = NormalForwardSpeed + boosterSpeed * (Singleton<PowerupsManager>.Instance.GetPowerupDuration(PowerupTypes.Boost) - 1f);
                    PlaceBoosterCoinTrail(boostDistance);
                    if (OnBoosterActivation != null) {
                        OnBoosterActivation(boostDistance);
                    }
                    break;
            }
        }

        /// <summary>
        /// When a shield ends, the cooldown starts outside the tutorial; in the tutorial
        /// shieldReady is set true at once.
        /// </summary>
        void _HandlePowerupDeactivated(PowerupTypes powerupType) 
        {
            switch (powerupType) {
                case PowerupTypes.CoinMagnet: coinMagnetTrigger.SetActive(false); break;
                case PowerupTypes.ScoreDoubler: DataManager.instance.SetScoreFinalMultiplier(1); break;
                case PowerupTypes.Shield: shieldReady = GameManager.instance.tutorialOn; break;
                default: break;
            }
        }

        /// <summary>
        /// Reads the slot as an int; the setter accepts only -1, 0 and 1 and ignores any other
        /// value.
        /// </summary>
        public int CurrentLane {
            get {
                return (int)currentSlotPosition;
            }

            set {
                switch (value) {
                case -1:
                    currentSlotPosition = SlotPosition.Left;
                    break;
                case 0:
                    currentSlotPosition = SlotPosition.Center;
                    break;
                case 1:
                    currentSlotPosition = SlotPosition.Right;
                    break;
                default:
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces any running override. The ramp-up time is capped at duration, so the run is
        /// ramp-up, hold until duration has passed, then ramp-down: target 60, duration 60 and
        /// ramps of 0.5 give 0.5 s up, 59.5 s of hold and 0.5 s back.
        /// </summary>
        public void ModifySpeed(float targetSpeed, float duration, float timeToTargetSpeed, float timeToNormalSpeed, System.Action OnTargetSpeed = null)
        {
            if (_modifySpeedCoroutine != null)
            {
                StopCoroutine(_modifySpeedCoroutine);
            }
            _modifySpeedCoroutine = StartCoroutine(ModifySpeedCoroutine(targetSpeed, duration, (timeToTargetSpeed >= duration) ? duration : timeToTargetSpeed, timeToNormalSpeed, OnTargetSpeed));
        }

        /// <summary>
        /// Ramps from beginSpeed to targetSpeed and stays there; the override remains on until
        /// UnmodifySpeed or another ModifySpeed call.
        /// </summary>
        public void ModifySpeed(float beginSpeed, float targetSpeed, float timeToTargetSpeed, System.Action OnTargetSpeed = null)
        {
            if (_modifySpeedCoroutine != null)
            {
                StopCoroutine(_modifySpeedCoroutine);
            }
            _modifySpeedCoroutine = StartCoroutine(ModifySpeedCoroutine(beginSpeed, targetSpeed, timeToTargetSpeed, OnTargetSpeed));
        }

        /// <summary>
        /// Runs the action after time seconds of unpaused play. With a time of 0 or less it runs
        /// inside this call, because StartCoroutine runs the routine up to its first yield.
        /// </summary>
        public void InvokeAction(System.Action Action, float time)
        {
            _invokeActionCoroutines.Add(StartCoroutine(InvokeActionRoutine(Action, time)));
        }

        public void InvokeDialog(DialogContext dialogContext, float time)
        {
            _invokeActionCoroutines.Add(StartCoroutine(InvokeDialogRoutine(dialogContext, time)));
        }

        /// <summary>
        /// Stops every pending delayed action or dialog and starts a fresh list.
        /// </summary>
        public void CancelInvokeAction()
        {
            for (int actionIndex = 0; actionIndex < _invokeActionCoroutines.Count; actionIndex++)
            {
                if (_invokeActionCoroutines[actionIndex] != null)
                {
                    StopCoroutine(_invokeActionCoroutines[actionIndex]);
                }
            }
            _invokeActionCoroutines = new List<Coroutine>();
        }

        /// <summary>
        /// The timer counts frame time only while the game is not paused.
        /// </summary>
        private IEnumerator InvokeActionRoutine(System.Action Action, float time)
        {
            if (time > 0f)
            {
                float t = 0f;
                while (t < time)
                {
                    if (!GameManager.instance.gamePaused)
                    {
                        t += Time.deltaTime;
                    }
                    yield return null;
                }
            }
            if (Action != null)
            {
                Action();
            }
            yield break;
        }

        private IEnumerator InvokeDialogRoutine(DialogContext dialogContext, float time)
        {
            if (time > 0f)
            {
                float t = 0f;
                while (t < time)
                {
                    if (!GameManager.instance.gamePaused)
                    {
                        t += Time.deltaTime;
                    }
                    yield return null;
                }
            }
            DialogPanel.Instance.Show(dialogContext);
            yield break;
        }

        /// <summary>
        /// Stops any override routine and hands Update back the table speed at once, with no ramp.
        /// </summary>
        public void UnmodifySpeed()
        {
            if (_modifySpeedCoroutine != null)
            {
                StopCoroutine(_modifySpeedCoroutine);
                _modifySpeedCoroutine = null;
            }
            _modifySpeed = false;
        }

        /// <summary>
        /// The ramps read NormalForwardSpeed anew each frame, so they blend with the current table
        /// speed rather than a speed saved at the start. Time advances only while the component is
        /// enabled. OnTargetSpeed fires when the target is reached, before the hold.
        /// </summary>
        private IEnumerator ModifySpeedCoroutine(float targetSpeed, float duration, float timeToTargetSpeed, float timeToNormalSpeed, System.Action OnTargetSpeed = null)
        {
            _modifySpeed = true;
            if (timeToTargetSpeed > 0f)
            {
                float t = 0f;
                while (t < timeToTargetSpeed)
                {
                    if (enabled)
                    {
                        _modifiedSpeed = Mathf.Lerp(NormalForwardSpeed, targetSpeed, t / timeToTargetSpeed);
                        t += Time.deltaTime;
                    }
                    yield return null;
                }
            }
            _modifiedSpeed = targetSpeed;
            if (OnTargetSpeed != null)
            {
                OnTargetSpeed();
            }
            float t2 = 0f;
            // t2 measures the hold, so ramp-up plus hold adds up to duration.
            while (t2 + timeToTargetSpeed < duration)
            {
                if (enabled)
                {
                    t2 += Time.deltaTime;
                }
                yield return null;
            }
            if (timeToNormalSpeed > 0f)
            {
                float t3 = 0f;
                while (t3 < timeToNormalSpeed)
                {
                    if (enabled)
                    {
                        _modifiedSpeed = Mathf.Lerp(targetSpeed, NormalForwardSpeed, t3 / timeToNormalSpeed);
                        t3 += Time.deltaTime;
                    }
                    yield return null;
                }
            }
            _modifySpeed = false;
            _modifySpeedCoroutine = null;
            yield break;
        }

        /// <summary>
        /// Unlike the overload above, this one ends with _modifySpeed still true, keeping
        /// targetSpeed until something clears it.
        /// </summary>
        private IEnumerator ModifySpeedCoroutine(float beginSpeed, float targetSpeed, float timeToTargetSpeed, System.Action OnTargetSpeed = null)
        {
            _modifySpeed = true;
            float t = 0f;
            if (timeToTargetSpeed > 0f)
            {
                while (t < timeToTargetSpeed)
                {
                    if (enabled)
                    {
                        _modifiedSpeed = Mathf.Lerp(beginSpeed, targetSpeed, t / timeToTargetSpeed);
                        t += Time.deltaTime;
                    }
                    yield return null;
                }
            }
            _modifiedSpeed = targetSpeed;
            if (OnTargetSpeed != null)
            {
                OnTargetSpeed();
            }
            _modifySpeedCoroutine = null;
            yield break;
        }

        /// <summary>
        /// Setting true enables the shield and raises OnShieldEnabled at once. Setting false starts
        /// ShieldCooldownCoroutine, which disables the shield and enables it again after
        /// _useShield_waitSec seconds of unpaused time.
        /// </summary>
        public bool shieldReady {
            get
            {
                return _useShield;
            }
            set
            {
                if (!value)
                {
                    StartCoroutine(ShieldCooldownCoroutine());
                }
                else
                {
                    _useShield = value;
                    if (OnShieldEnabled != null)
                    {
                        OnShieldEnabled();
                    }
                }
            }
        }

        private IEnumerator ShieldCooldownCoroutine()
        {
            _useShield = false;
            if (OnShieldDisabled != null)
            {
                OnShieldDisabled();
            }
            float t = 0f;
            while (t < _useShield_waitSec)
            {
                if (!GameManager.instance.gamePaused)
                {
                    t += Time.deltaTime;
                }
                yield return null;
            }
            _useShield = true;
            if (OnShieldEnabled != null)
            {
                OnShieldEnabled();
            }
        }

        /// <summary>
        /// Shows the run multiplier object for 0.5 s each time the run multiplier changes.
        /// </summary>
        public void ActivateGlow()
        {
            StartCoroutine(GlowCoroutine());
        }

        private IEnumerator GlowCoroutine()
        {
            runMultiplierObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            runMultiplierObject.SetActive(false);
        }

        /// <summary>
        /// Freezes speed progression: _normalMoveDistance stops growing, so NormalForwardSpeed
        /// stays at the current table value until Space(false) turns progression back on.
        /// </summary>
        public void StopMovementIncrease()
        {
            _movementIncrease = false;
        }

        /// <summary>
        /// Stores the newest safe block for the landing routine and empties the booster coin trail.
        /// </summary>
        private void HandleSafeBlockGeneration(GameObject safeBlock)
        {
            _safeBlock = safeBlock;
            _distanceOffset += 30f;
            _boosterCoinsTrail.length = 0f;
        }

        public float jumpForce
        {
            get
            {
                return _jumpForce;
            }
        }

        public float gravity
        {
            get
            {
                return _gravity;
            }
        }
    }
}
