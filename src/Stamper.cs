/*
 * Moves an object through a looping list of step commands (Up, Down, Left, Right), each _height
 * units from where the last step ended. Motion begins only after the start delay. Each step runs
 * until it reaches its target, and then the object rests for a pause before it reads the next
 * command. Slow steps ease in toward the target. Fast steps move at a constant speed and play a
 * sound when the player is near, and fast down, left or right steps also restart a ground particle
 * burst on arrival. StamperGate picks one of eight delay presets in Awake and passes it to three
 * Stampers through Set.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Stamper : MonoBehaviour
{
    [SerializeField]
    private float _height = 2f;

    [SerializeField]
    private float _downPause = 1f;
    [SerializeField]
    private float _upPause = 1f;

    /// <summary>
    /// A slow step moves gap/0.8 per second. With 1 unit left at 60 fps it moves about 0.021 units
    /// this frame, so it slows as it nears the target.
    /// </summary>
    private float _slowSpeed = 0.8f;
    /// <summary>
    /// A fast step always travels 20 / 2 = 10 units per second, whatever the remaining distance.
    /// </summary>
    private float _fastspeed = 2f;


    

    private StamperMoveState _curmove;
    /// <summary>
    /// _curmove is NoN while the object rests between commands. _prevmove keeps the last command
    /// for the jitter check.
    /// </summary>
    private StamperMoveState _prevmove;

    /// <summary>
    /// These hold the current resting point. SetPos rebuilds the four targets from it after every
    /// step, so each command moves relative to where the previous one stopped.
    /// </summary>
    private Vector3 _orPos;
    private Vector3 _orLocPos;

    private Vector3 _upPos;
    private Vector3 _downPos;
    private Vector3 _leftPos;
    private Vector3 _rightPos;

    [SerializeField]
    StamperMoveState[] _commands;
    int _commandIndex;
    [SerializeField]
    bool fastUpOrRight = false;
    [SerializeField]
    bool fastDownOrLeft = false;
    [SerializeField]
    SoundEffects _soundeffect = SoundEffects.Crusher01;

    [SerializeField]
    private float _delay;
    private float _delayTimer;
    
    /// <summary>
    /// The rest time after a step. It counts down only while _curmove is NoN.
    /// </summary>
    private float _pauseTimer;

    [SerializeField]
    private ParticleSystem _groundCollison;
    [SerializeField]
    private bool start = false;

    bool _playsound;


    /// <summary>
    /// Start repeats Awake's capture, so the resting point and the delay reflect any Set call made
    /// between the two.
    /// </summary>
    void Start()
    {
        SetPos();
        _delayTimer = _delay;
    }

    void Awake()
    {
        SetPos();
        _delayTimer = _delay;
    }


    private void SetPos()
    {
        _orLocPos = transform.localPosition;
        _orPos = transform.position;
        _upPos = _orPos + Vector3.up * _height;
        _downPos = _orPos - Vector3.up * _height;
        _leftPos = _orPos - Vector3.right * _height;
        _rightPos = _orPos + Vector3.right * _height;
    }

    void Update()
    {
        // Nothing advances while the game is paused or before start is set, either in the
        // inspector or by Set. The start delay runs down once, and after that HandleState runs
        // every frame.
        if (!GameManager.instance.gamePaused)
        {
            if (start)
            {
                if (_delayTimer <= 0)
                {
                    HandleState();
                }
                else
                {
                    _delayTimer -= Time.deltaTime;
                }
                
            }
        }
    }


    private void HandleState()
    {
        if (_curmove == StamperMoveState.NoN)
        {

            // While resting, the pause is waited out first, and only then is the next command
            // fetched.
            if (_pauseTimer <= 0f)
            {
                // The object snaps back to its exact resting local position so the new step starts
                // from it.
                Jitter(false);
                _playsound = false;
                _curmove = _commands[_commandIndex];
                _prevmove = _curmove;
                _commandIndex++;
                if (_commandIndex >= _commands.Length)
                {
                    _commandIndex = 0;
                }

                // Up or Right sets the rest that follows the step to _upPause, and Down or Left
                // sets it to _downPause. The timer only starts running once the step has finished.
                if (_curmove == StamperMoveState.Up || _curmove == StamperMoveState.Right)
                {
                    _pauseTimer = _upPause;
                }
                if (_curmove == StamperMoveState.Down || _curmove == StamperMoveState.Left)
                {
                    _pauseTimer = _downPause;
                }

              
            }
            else
            {
                // In the last second of rest, the object shakes each frame if the step just
                // finished was opposite to an enabled fast direction. For example, with
                // fastDownOrLeft set, it shakes after an Up or Right step.
                if(_pauseTimer <= 1)
                {
                    if(fastDownOrLeft)
                    {
                        if(_prevmove == StamperMoveState.Up || _prevmove == StamperMoveState.Right)
                        {
                            Jitter(true);

                        }
                         
                    }

                    if (fastUpOrRight)
                    {
                        if (_prevmove == StamperMoveState.Down || _prevmove == StamperMoveState.Left)
                        {
                            Jitter(true);
                        }

                    }
                    
                }

                _pauseTimer -= Time.deltaTime;
            }
            
        }

        // All four handlers run every frame, and each acts only when _curmove matches, so a
        // command fetched above starts moving in the same frame.
        HandleUpState();
        HandleDownState();
        HandleLeftState();
        HandleRighttState();
    }

    private void HandleUpState()
    {
        if (_curmove == StamperMoveState.Up)
        {

            // The 0.01 tolerance ends the step, because the slow ease approaches the target
            // without ever reaching it exactly. Up and Down change only y.
            if (transform.position.y < _upPos.y - 0.01f)
            {
                if (!fastUpOrRight)
                {
                    transform.position += (new Vector3(transform.position.x, _upPos.y, transform.position.z) - transform.position) / _slowSpeed * Time.deltaTime;
                }
                else
                {
                    // The sound plays at most once per step, only if the player is within 50
                    // units. _playsound is set either way, so the check is not repeated.
                    transform.position += (new Vector3(transform.position.x, _upPos.y, transform.position.z) - transform.position).normalized * 20f / _fastspeed* Time.deltaTime;

                    if (!_playsound)
                    {
                        if (Vector3.Distance(PlayerController.instance.transform.position, this.transform.position) < 50)
                        {
                            AudioManager.instance.PlaySoundEffect(_soundeffect);
                        }


                        _playsound = true;
                    }
                }

            }

            else
            {

                // Snaps to the exact target, which also corrects any overshoot from a fast frame.
                // It then re-bases the targets on this new rest point and switches to NoN so the
                // pause begins.
                transform.position = new Vector3(transform.position.x, _upPos.y, transform.position.z);
                SetPos();
                _prevmove = _curmove;
                _curmove = StamperMoveState.NoN;

            }
        }
    }

    private void HandleDownState()
    {
        if (_curmove == StamperMoveState.Down)
        {
            
            if (transform.position.y > _downPos.y + 0.01f)
            {
                if(!fastDownOrLeft)
                {
                    transform.position += (new Vector3(transform.position.x, _downPos.y, transform.position.z) - transform.position) / _slowSpeed * Time.deltaTime;
                   
                    
                }
                else
                {
                    transform.position += (new Vector3(transform.position.x, _downPos.y, transform.position.z) - transform.position).normalized * 20f / _fastspeed * Time.deltaTime;

                    if (!_playsound)
                    {
                        if(Vector3.Distance(PlayerController.instance.transform.position,this.transform.position) < 50)
                        {
                            AudioManager.instance.PlaySoundEffect(_soundeffect);
                        }
                        

                        _playsound = true;
                    }
                }
                
            }
            else
            {

                // On arrival of a fast step, the ground particles restart from scratch. Stop and
                // Clear come first so that a burst still playing is replaced. This needs
                // _groundCollison to be assigned.
                if (fastDownOrLeft)
                {
                    _groundCollison.Stop();
                    _groundCollison.Clear();
                    _groundCollison.Play();
                }

                transform.position = new Vector3(transform.position.x, _downPos.y, transform.position.z);
                SetPos();
                _prevmove = _curmove;
                _curmove = StamperMoveState.NoN;
               

            }
        }
    }



    private void HandleLeftState()
    {
        if (_curmove == StamperMoveState.Left)
        {

            if (transform.position.x > _leftPos.x + 0.01f)
            {
                if (!fastDownOrLeft)
                {
                    // Left and Right steer toward the full target position, so all three axes
                    // converge, unlike Up and Down.
                    transform.position += (_leftPos - transform.position) / _slowSpeed * Time.deltaTime;
                    
                }
                else
                {
                    transform.position += (_leftPos - transform.position).normalized * 20f / _fastspeed * Time.deltaTime;

                    if (!_playsound)
                    {
                        if (Vector3.Distance(PlayerController.instance.transform.position, this.transform.position) < 50)
                        {
                            AudioManager.instance.PlaySoundEffect(_soundeffect);
                        }


                        _playsound = true;
                    }
                }
                
            }
            else
            {

                if (fastDownOrLeft)
                {
                    _groundCollison.Stop();
                    _groundCollison.Clear();
                    _groundCollison.Play();
                }
                transform.position = _leftPos;
                SetPos();
                _prevmove = _curmove;
                _curmove = StamperMoveState.NoN;
                
            }
        }
    }


    private void HandleRighttState()
    {
        if (_curmove == StamperMoveState.Right)
        {

            if (transform.position.x < _rightPos.x - 0.01f)
            {
                if (!fastUpOrRight)
                {
                    transform.position += (_rightPos - transform.position) / _slowSpeed * Time.deltaTime;
                    
                }
                else
                {
                    transform.position += (_rightPos - transform.position).normalized * 20f / _fastspeed * Time.deltaTime;

                    if (!_playsound)
                    {
                        if (Vector3.Distance(PlayerController.instance.transform.position, this.transform.position) < 50)
                        {
                            AudioManager.instance.PlaySoundEffect(_soundeffect);
                        }


                        _playsound = true;
                    }
                }
                
            }
            else
            {

                if (fastUpOrRight)
                {
                    _groundCollison.Stop();
                    _groundCollison.Clear();
                    _groundCollison.Play();
                }

                transform.position = _rightPos;
                SetPos();
                _prevmove = _curmove;
                _curmove = StamperMoveState.NoN;
                
            }
        }
    }

    /// <summary>
    /// Offsets the object from its resting local position by 0 to 0.09 on each axis. The integer
    /// Random.Range(0, 10) gives 0..9, which is then divided by 100.
    /// </summary>
    private void Jitter(bool jitter)
    {
        if (jitter)
        {
            float x = UnityEngine.Random.Range(0, 10);
            float y = UnityEngine.Random.Range(0, 10);
            float z = UnityEngine.Random.Range(0, 10);

            transform.localPosition = _orLocPos + new Vector3(x/100.0f , y/100.0f, z/ 100.0f );
        }
        else
        {
            transform.localPosition = _orLocPos;
        }

        
    }

    /// <summary>
    /// Sets the timing from StamperGate and starts the stamper. The resting point is captured again
    /// and the start delay is restarted.
    /// </summary>
    public void Set(float delay, float upPause, float downPause)
    {
        _delay = delay;
        _upPause = upPause;
        _downPause = downPause;

        SetPos();

        _delayTimer = _delay;

        start = true;
    }
}


/// <summary>
/// Start delays for three stampers. The constructor sets only the delays, so every up and down
/// pause stays at 1 second.
/// </summary>
internal class StampPattern
{
    public float delay_1, delay_2, delay_3;

    public float up_1 = 1f, down_1 = 1f;
    public float up_2 = 1f, down_2 = 1f;
    public float up_3 = 1f, down_3 = 1f;

    public StampPattern(float de1, float de2, float de3)
    {
        delay_1 = de1;
        delay_2 = de2;
        delay_3 = de3;
    }

}


public class StamperGate : MonoBehaviour
{

    /// <summary>
    /// A value of 0 picks one of the eight presets at random, and 1 to 8 select preset pattern-1.
    /// Any other value indexes outside the array and throws.
    /// </summary>
    public int pattern;

    public GameObject stamperOne;
    public GameObject stamperTwo;
    public GameObject stamperThree;

    StampPattern[] patternlist;
    StampPattern currentPattern;



    private void Awake()
    {
        SetPatterns();
        if(pattern == 0)
        {
            // The integer Random.Range(0, 8) yields an index from 0 to 7.
            currentPattern = patternlist[UnityEngine.Random.Range(0, patternlist.Length)];
        }
        else
        {
            currentPattern = patternlist[pattern - 1];
        }
        

        SetStampers(currentPattern);
    }


    /// <summary>
    /// Each referenced object must carry a Stamper, and each one is started here with its own
    /// delay.
    /// </summary>
    void SetStampers(StampPattern pattern)
    {
        stamperOne.GetComponent<Stamper>().Set(pattern.delay_1, pattern.up_1, pattern.down_1);
        stamperTwo.GetComponent<Stamper>().Set(pattern.delay_2, pattern.up_2, pattern.down_2);
        stamperThree.GetComponent<Stamper>().Set(pattern.delay_3, pattern.up_3, pattern.down_3);

    }

    /// <summary>
    /// Each preset staggers the three stampers by 0, 1.5 or 3 seconds. For example, index 0 starts
    /// the third at once, the second after 1.5 s and the first after 3 s.
    /// </summary>
    void SetPatterns()
    {
        patternlist = new StampPattern[8];

        patternlist[0] = new StampPattern(3f, 1.5f, 0f);
        patternlist[1] = new StampPattern(0f,1.5f,3f);
        patternlist[2]= new StampPattern(3f, 0f, 3f);
        patternlist[3] = new StampPattern(0f,3f,0f);

        patternlist[4] = new StampPattern(1.5f,0f,3);
        patternlist[5] = new StampPattern(0f,3f, 1.5f);

        patternlist[6] = new StampPattern(1.5f, 3f, 0f);
        patternlist[7] = new StampPattern(3f,0f,1.5f);

    }
}
