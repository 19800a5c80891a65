/*
 * Drives the character's Animator from gameplay calls by writing named parameters, with the
 * integer Action selecting a one-off move such as jump, slide or stumble. Every write goes through
 * SetBool or SetInteger, which drop it once the player is dead, and also while in space unless the
 * write is marked as allowed there. Init must run before the other calls because it looks up the
 * Animator, and ResetValues and GameOver move the dead, in-air and in-space flags between runs.
 * The animator is frozen by setting its speed to zero whenever GameManager raises its pause event.
 */
using UnityEngine;
using InfiniteRunner.Game;

namespace InfiniteRunner.Player
{
    public class PlayerAnimation : MonoBehaviour
    {
        public const string speedAnimationName = "Speed";
        public const string startAnimationName = "Start";
        public const string startAlternateForwardAnimationName = "StartAlternateForward";
        public const string startAlternateBackwardAnimationName = "StartAlternateBackward";
        public const string startPoseIndex = "StartPoseIndex";
        public const string deadAnimationName = "Dead";
        public const string resetAnimationName = "Reset";
        public const string inAirAnimationName = "InAir";
        public const string inAirTimeAnimationName = "InAirTime";
        public const string inJumpAnimationName = "InJump";

        public const string isHurryingDownAnimationName = "IsHurryingDown";

        public const string strafeRightAnimationName = "StrafeRight";
        public const string hitRightAnimationName = "HitRight";

        public const string spaceAnimationName = "Space";
        public const string inSpaceAnimationName = "InSpace";

        public const string idleIndexAnimationName = "IdleIndex";

        public const string jumpIndexAnimationName = "JumpIndex";

        public const string actionAnimationName = "Action";

        public const string lostAnimationName = "Lost";

        public const string flyingDeadAnimationName = "FlyingDead";

        /// <summary>
        /// Values written to the Action integer parameter; GameOver writes 0 instead.
        /// </summary>
        public const int runningAnimationAction = -1;
        public const int jumpAnimationAction = 1;
        public const int slideAnimationAction = 2;
        public const int strafeAnimationAction = 3;
        public const int stumbleAnimationAction = 4;
        public const int kickAnimationAction = 5;
        public const int evilAnimationAction = 6;
        public const int winAnimationAction = 7;
        public const int bossVictoryAnimationAction = 8;

        Animator thisAnimator;

        /// <summary>
        /// inSpace, inAir and isDead gate which parameter writes reach the animator.
        /// </summary>
        bool inSpace;

        bool inAir;

        bool isDead;

        [HideInInspector] public bool isStarting;

        public float slowRunSpeed = 1;
        public float fastRunSpeed = 1;

        // When pausing the game the script might be enabled and disabled at a fast pace that cancels previous subscribsions so we manually
        // keep track of whether the Start method has already been executed
        private bool _hasStarted = false;

        /// <summary>
        /// Takes the Animator from the last child of this transform; every method except
        /// OnPauseGame needs this to have run.
        /// </summary>
        public void Init()
        {
            thisAnimator = transform.GetChild(transform.childCount - 1).GetComponent<Animator>();
        }

        /// <summary>
        /// On the first enable Start still has to run and does the subscribing, so subscribing here
        /// as well would add the handler twice.
        /// </summary>
        public void OnEnable()
        {
            if (_hasStarted)
            {
                GameManager.instance.OnPauseGame += OnPauseGame;
            }
        }

        public void Start()
        {
            GameManager.instance.OnPauseGame += OnPauseGame;
            _hasStarted = true;
        }

        /// <summary>
        /// Pairs with OnEnable, so rapid disable and enable cycles leave exactly one subscription
        /// once Start has run.
        /// </summary>
        public void OnDisable()
        {
            GameManager.instance.OnPauseGame -= OnPauseGame;
        }

        /// <summary>
        /// Switching the animator's object off and on makes the Animator start again from its
        /// default state. The flags are cleared before the Start write so that a previous death
        /// cannot block it.
        /// </summary>
        public void ResetValues(bool start)
        {
            thisAnimator.gameObject.SetActive(false);
            thisAnimator.gameObject.SetActive(true);

            isDead = false;
            inAir = false;
            inSpace = false;

            if (start)
            {
                SetBool(startAnimationName, true, true);
            }
        }

        public void StartAlternateForward()
        {
            SetBool(startAlternateForwardAnimationName, true, true);
        }

        public void StartAlternateBackward()
        {
            SetBool(startAlternateBackwardAnimationName, true, true);
        }

        public void SetRunSpeed(float speed)
        {
            thisAnimator.SetFloat(speedAnimationName, speed);
        }

        /// <summary>
        /// Ignored in the air. The strafe action is written only when StrafeRight was actually
        /// written, so in space or after death neither parameter changes.
        /// </summary>
        public void SetStrafeDir(bool right)
        {
			if (inAir)
			{
				return;
			}
            if (SetBool(strafeRightAnimationName, right, false))
            {
                SetInteger(actionAnimationName, strafeAnimationAction, false);
            }
        }

        public void Jump()
        {
            SetInteger(actionAnimationName, jumpAnimationAction, false);
            SetBool(inJumpAnimationName, true, false);
        }

        /// <summary>
        /// Landing also clears HurryingDown and InJump; these writes are allowed in space, so the
        /// flags clear there too.
        /// </summary>
        public void SetInAir(bool inAir)
        {
            this.inAir = inAir;

            SetBool(inAirAnimationName, inAir, true);

            if (!inAir)
            {
                SetBool(isHurryingDownAnimationName, false, true);
                SetBool(inJumpAnimationName, false, true);
            }
        }

        public void SetInAirTime(float time)
        {
            thisAnimator.SetFloat(inAirTimeAnimationName, time);
        }

        public void HurryDown(bool value)
        {
            SetBool(isHurryingDownAnimationName, value, false);
        }

        public void Slide()
        {
            SetInteger(actionAnimationName, slideAnimationAction, false);
        }

        public void Stumble(bool hitRight)
        {
            SetInteger(actionAnimationName, stumbleAnimationAction, false);
            SetBool(hitRightAnimationName, hitRight, false);
        }

        public void KickBall()
        {
            SetInteger(actionAnimationName, kickAnimationAction, false);
        }

        public void Evil()
        {
            SetInteger(actionAnimationName, evilAnimationAction, false);
        }

        public void Win()
        {
            SetInteger(actionAnimationName, winAnimationAction, false);
        }

        // Only for Jalbetia
        public void BossVictory()
        {
            // The victory action is written only when the animator object's name contains the
            // given text; for other characters the call does nothing.
            if (thisAnimator.name.Contains("Messi"))
            {
                SetInteger(actionAnimationName, bossVictoryAnimationAction, false);
            }
        }

        /// <summary>
        /// Entering space zeroes InAirTime, and both Space flags are allowed in space so that
        /// leaving it can clear them.
        /// </summary>
        public void Space(bool inSpace)
        {
            this.inSpace = inSpace;

            if (inSpace)
            {
                SetInAirTime(0);
            }

            SetBool(spaceAnimationName, inSpace, true);
            SetBool(inSpaceAnimationName, inSpace, true);
        }

        /// <summary>
        /// After restarting the animator it jumps to the Idle0 state on layer 0 at its start, with
        /// a zero-length crossfade.
        /// </summary>
        public void SetTutorialReset()
        {
            thisAnimator.gameObject.SetActive(false);
            thisAnimator.gameObject.SetActive(true);

            SetBool(resetAnimationName, false, true);
            thisAnimator.CrossFade("Idle0", 0, 0, 0);
        }

        /// <summary>
        /// Returns whether the write went through; SetStrafeDir depends on this result.
        /// </summary>
        bool SetBool(string name, bool value, bool allowedInSpace)
        {
            if ((inSpace && !allowedInSpace) || isDead)
            {
                return false;
            }

            thisAnimator.SetBool(name, value);
            return true;
        }

        bool SetInteger(string name, int value, bool allowedInSpace)
        {
            if ((inSpace && !allowedInSpace) || isDead)
            {
                return false;
            }

            thisAnimator.SetInteger(name, value);
            return true;
        }

        /// <summary>
        /// Quit leaves the animator untouched. Other endings clear Action, then set Lost, or Dead
        /// with FlyingDead added for HitCamera. isDead is set last because it would block those
        /// writes; HitCamera, for example, ends with Action 0, Dead true and FlyingDead true.
        /// </summary>
        public void GameOver(GameOverType gameOverType)
        {
            if (gameOverType != GameOverType.Quit)
            {
                SetInteger(actionAnimationName, 0, true);

                if (gameOverType == GameOverType.Lost)
                {
                    SetBool(lostAnimationName, true, true);
                }
                else
                {
                    SetBool(deadAnimationName, true, true);

                    if (gameOverType == GameOverType.HitCamera)
                    {
                        SetBool(flyingDeadAnimationName, true, true);
                    }
                }

                isDead = true;
            }
        }

        /// <summary>
        /// The null check covers a pause event that arrives before Init has found the animator.
        /// </summary>
        public void OnPauseGame(bool paused)
        {
            if (thisAnimator != null)
            {
                thisAnimator.speed = paused ? 0 : 1;
            }
        }
    }
}
