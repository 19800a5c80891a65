/*
 * Drives one crusher through a looping list of timed moves between four local positions (up, down,
 * left, right), one of which is where the object was placed. Enable uses PatternOffset to choose
 * the starting step and the time already spent in it. Update then counts time, and each time a
 * step runs out it moves on cyclically and calls PerformInstruction. That method restarts a single
 * coroutine that lerps the object toward the step's position, with optional shake. The crusher
 * stays idle after Awake until Enable is called, and time stops while the game is paused.
 */
using UnityEngine;
using InfiniteRunner.Game;
using System.Collections;
using System.Collections.Generic;

public class Crusher : MonoBehaviour
{
    [SerializeField]
    private float _displacement;
    [SerializeField]
    private float _shakeIntensity;
    [SerializeField]
    private ParticleSystem _impactParticleSystem;
    [SerializeField]
    private StartingPosition _startingPosition;

    /// <summary>
    /// Filled once in Awake; the position matching _startingPosition is the authored local
    /// position.
    /// </summary>
    private Vector3 _upPosition;
    private Vector3 _downPosition;
    private Vector3 _leftPosition;
    private Vector3 _rightPosition;

    private float _instructionTimer;
    private int _currentInstructionIndex;
    private Instruction _currentInstruction;
    /// <summary>
    /// The single running move, kept so a new step or disabling can stop it first.
    /// </summary>
    private Coroutine _instructionCoroutine;

    /// <summary>
    /// Gates Update; only Enable sets it, so nothing advances before then.
    /// </summary>
    private bool _enabled;

    public enum State
    {
        Wait,
        Up,
        Down,
        Left,
        Right,
    }

    private enum StartingPosition
    {
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// One step: the position to move to (Wait keeps the current one), its length in seconds, which
    /// also sets the move speed, and whether to shake.
    /// </summary>
    [System.Serializable]
    public class Instruction
    {
        public State state;
        public float duration;
        public bool shake;

        /// <summary>
        /// Leaves the defaults: Wait, zero duration, no shake.
        /// </summary>
        public Instruction()
        {

        }

        public Instruction(State state, float duration, bool shake)
        {
            this.state = state;
            this.duration = duration;
            this.shake = shake;
        }
    }

    [HideInInspector]
    [SerializeField]
    private List<Instruction> _instructions;
    /// <summary>
    /// Never returns null, because an unset list is replaced by an empty one on first read. The
    /// setter stores the given list itself, so crushers handed one list share its contents.
    /// </summary>
    public List<Instruction> Instructions
    {
        get
        {
            if (_instructions == null)
            {
                _instructions = new List<Instruction>();
            }

            return _instructions;
        }
        set
        {
            _instructions = value;
        }
    }

    [HideInInspector]
    [SerializeField]
    private float _patternOffset;
    public float PatternOffset
    {
        get
        {
            return _patternOffset; 
        }
        set
        {
            _patternOffset = value;
        }
    }

    private void Awake()
    {
        // Each non-starting position is the current local position plus _displacement along the
        // converted direction. With StartingPosition.Up, the down position lies one displacement
        // from the authored spot. These positions must be read here, before any move changes
        // localPosition.
        _upPosition = _startingPosition == StartingPosition.Up ? transform.localPosition : transform.localPosition + transform.InverseTransformDirection(Vector3.up) * _displacement;
        _downPosition = _startingPosition == StartingPosition.Down ? transform.localPosition : transform.localPosition + transform.InverseTransformDirection(Vector3.down) * _displacement;
        _leftPosition = _startingPosition == StartingPosition.Left ? transform.localPosition : transform.localPosition + transform.InverseTransformDirection(Vector3.left) * _displacement;
        _rightPosition = _startingPosition == StartingPosition.Right ? transform.localPosition : transform.localPosition + transform.InverseTransformDirection(Vector3.right) * _displacement;

        // Starts idle at the starting position until Enable is called.
        Disable();
    }

    /// <summary>
    /// Used by both Unity's disable callback and Disable: stops the move, snaps back to the
    /// starting position so the next Enable begins from a known spot, and halts Update.
    /// </summary>
    private void OnDisable()
    {
        if (_instructionCoroutine != null)
        {
            StopCoroutine(_instructionCoroutine);
            _instructionCoroutine = null;
        }

        switch(_startingPosition)
        {
            case StartingPosition.Up:
                transform.localPosition = _upPosition;
                break;
            case StartingPosition.Down:
                transform.localPosition = _downPosition;
                break;
            case StartingPosition.Left:
                transform.localPosition = _leftPosition;
                break;
            case StartingPosition.Right:
                transform.localPosition = _rightPosition;
                break;
        }

        _enabled = false;
    }

    void Update()
    {
        if (_enabled == false)
        {
            return;
        }

        if (GameManager.instance.gamePaused)
        {
            return;
        }

        if (_instructionTimer > _currentInstruction.duration)
        {
            // The index still points at the step that just ended, so the impact plays when a Down
            // step finishes.
            if (_instructions[_currentInstructionIndex].state == State.Down && _impactParticleSystem != null)
            {
                _impactParticleSystem.Play();
            }

            // Time past the duration is dropped, not carried into the next step.
            _instructionTimer = 0.0f;
            ++_currentInstructionIndex;
            _currentInstructionIndex %= _instructions.Count;
            _currentInstruction = _instructions[_currentInstructionIndex];

            PerformInstruction();
        }
        
        _instructionTimer += Time.deltaTime;
	}

    public void Enable()
    {
        // A missing or empty list leaves the crusher idle.
        if (_instructions == null || _instructions.Count <= 0)
        {
            return;
        }

        float offset = _patternOffset;
        _currentInstructionIndex = 0;

        float totalDuration = 0.0f;
        foreach (Instruction instruction in _instructions)
        {
            totalDuration += instruction.duration;
        }

        // Skips the whole steps the offset covers. With durations 2, 1, 0.2, 0.8, 0.5 and offset
        // 3.0: 3.0 ≥ 2 leaves 1.0 at index 1, then 1.0 ≥ 1 leaves 0 at index 2, and 0 < 0.2 stops.
        // The crusher starts on the 0.2 step with the timer at 0. The total check stops an endless
        // loop when every duration is zero.
        while (totalDuration > 0.0f && offset >= _instructions[_currentInstructionIndex].duration)
        {
            offset -= _instructions[_currentInstructionIndex].duration;
            ++_currentInstructionIndex;
            _currentInstructionIndex %= _instructions.Count;
        }

        _currentInstruction = _instructions[_currentInstructionIndex];

        _instructionTimer = offset;
        
        _enabled = true;

        PerformInstruction();
    }

    public void Disable()
    {
        OnDisable();
    }

    private void PerformInstruction()
    {
        Vector3 currentPosition = transform.localPosition;
        Vector3 target = currentPosition;

        switch (_currentInstruction.state)
        {
            case State.Up:
                target = _upPosition;
                break;
            case State.Down:
                target = _downPosition;
                break;
            case State.Left:
                target = _leftPosition;
                break;
            case State.Right:
                target = _rightPosition;
                break;
            case State.Wait:
            default:
                break;
        }

        // A move still lerping is stopped so two coroutines never fight over the position.
        if (_instructionCoroutine != null)
        {
            StopCoroutine(_instructionCoroutine);
        }

        // Speed is 1 / duration, so t reaches 1 in the step's length; a 0.2 s step advances t by 5
        // per second.
        _instructionCoroutine = StartCoroutine(PerformInstructionCoroutine(currentPosition, target, 1.0f / _currentInstruction.duration, _currentInstruction.shake));
    }

    private IEnumerator PerformInstructionCoroutine(Vector3 startPosition, Vector3 targetPosition, float speed, bool shake)
    {
        float t = 0;

        // Paused frames neither advance t nor move the object.
        while (t < 1.0f)
        {
            if (GameManager.instance.gamePaused)
            {
                yield return null;

                continue;
            }

            Vector3 position = Vector3.Lerp(startPosition, targetPosition, t);

            if (shake)
            {
                position.x += Random.Range(-_shakeIntensity, _shakeIntensity);
                position.y += Random.Range(-_shakeIntensity, _shakeIntensity);
            }

            transform.localPosition = position;
            
            t += Time.deltaTime * speed;
            
            yield return null;
        }

        // Snaps exactly to the target, removing the last shake and any shortfall of t, then clears
        // the handle.
        transform.localPosition = targetPosition;
        _instructionCoroutine = null;
    }
}
