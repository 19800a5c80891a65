/*
 * Shows and hides effects attached to the player (booster, wings, shield and magnet objects, and
 * the booster particle systems) in response to events from PowerupsManager, PlayerController and
 * GameManager, which Start subscribes to. Each object either grows from zero to the scale it had
 * in Awake, or shrinks to zero and is deactivated. Both run as coroutines whose IEnumerator is
 * kept in a field, so a later request can stop the earlier one. Shield and magnet objects also
 * blink their renderer near the end of the powerup duration. Pausing disables the component, and
 * every coroutine here idles while disabled instead of advancing; game end stops the routines and
 * hides the objects at once.
 */
using System.Collections;
using UnityEngine;

public class PlayerEffectsController : MonoBehaviour
{
    /// <summary>
    /// Static access point assigned in Awake; if several instances wake, the last one wins.
    /// </summary>
    public static PlayerEffectsController Instance;

    public GameObject Wings { get { return _wings; } }
    public GameObject Booster { get { return _booster; } }

    #region Fields

    [SerializeField]
    private GameObject _booster;
    [SerializeField]
    private ParticleSystem[] _boosterWorldParticles;
    [SerializeField]
    private ParticleSystem[] _boosterSpaceParticles;
    [SerializeField]
    private GameObject _wings;

    [SerializeField]
    private GameObject[] _shield;
    [SerializeField]
    private GameObject[] _magnet;

    [SerializeField]
    private AnimationCurve _scaleUpCurve;
    [SerializeField]
    private AnimationCurve _scaleDownCurve;
    /// <summary>
    /// Rate of the grow and shrink animations: t rises by Time.deltaTime * _scaleSpeed, so a value
    /// of 2 gives about 0.5 s. It must be positive, because at 0 t stays below 1 and the routine
    /// never ends.
    /// </summary>
    [SerializeField]
    private float _scaleSpeed;

    [SerializeField]
    private float _blinkTime;
    [SerializeField]
    private float _blinkInterval;

    /// <summary>
    /// Full sizes captured in Awake. They are needed because shrinking leaves the transform at zero
    /// scale.
    /// </summary>
    private Vector3 _boosterTargetScale;
    private Vector3 _wingsTargetScale;

    private Vector3[] _shieldTargetScale;
    private Vector3[] _magnetTargetScale;

    /// <summary>
    /// Set when a shrink has been started. ScalePowerup only starts a new grow when this is set or
    /// the object is inactive, so activating an effect that is already shown does not replay its
    /// grow animation.
    /// </summary>
    private bool _deactivatingBooster;
    private bool _deactivatingWings;
    private bool _deactivatingShield;
    private bool _deactivatingMagnet;

    /// <summary>
    /// Kept so that StopCoroutine can stop exactly this running instance when a new scale request
    /// arrives.
    /// </summary>
    private IEnumerator _boosterScaleRoutine;
    private IEnumerator _wingsScaleRoutine;

    private IEnumerator[] _shieldScaleRoutine;
    private IEnumerator[] _magnetScaleRoutine;

    private IEnumerator[] _shieldBlinkRoutine;
    private IEnumerator[] _magnetBlinkRoutine;


    #endregion

    #region Unity lifespan
    private void Awake()
    {
        Instance = this;

        // The arrays are sized from the inspector arrays here, so every event handler that indexes
        // them depends on Awake having run first.
        _shieldTargetScale = new Vector3[_shield.Length];
        _magnetTargetScale = new Vector3[_magnet.Length];

        _shieldScaleRoutine = new IEnumerator[_shield.Length];
        _magnetScaleRoutine = new IEnumerator[_magnet.Length];

        _shieldBlinkRoutine = new IEnumerator[_shield.Length];
        _magnetBlinkRoutine = new IEnumerator[_magnet.Length];

        // Read before any scaling runs, so this is the scale the object was authored with.
        _boosterTargetScale = _booster.transform.localScale;
        _wingsTargetScale = _wings.transform.localScale;
        
        for (int i = 0; i < _shield.Length; i++)
        {
            _shieldTargetScale[i] = _shield[i].transform.localScale;
        }
        for (int i = 0; i < _magnet.Length; i++)
        {
            _magnetTargetScale[i] = _magnet[i].transform.localScale;
        }
    }

    private void Start()
    {
        // Handlers are attached after Awake. This needs PowerupsManager.Instance,
        // PlayerController.instance and GameManager.instance to be set already.
        PowerupsManager.Instance.OnPowerupActivated += PowerupActivation;
        PowerupsManager.Instance.OnPowerupDeactivated += PowerupDeactivation;

        InfiniteRunner.Player.PlayerController.instance.OnBoosterDeactivation += HandleBoosterDeactivation;
        InfiniteRunner.Player.PlayerController.instance.OnSpaceTransition += SpaceTransition;
        InfiniteRunner.Player.PlayerController.instance.OnHeadStart += Headstart;
        InfiniteRunner.Game.GameManager.instance.OnPauseGame += GamePaused;
        InfiniteRunner.Game.GameManager.instance.OnEndGame += GameEnd;
    }
    #endregion
    #region Coroutines
    /// <summary>
    /// Scales the powerup from 0 to the set scale of the prefab.
    /// </summary>
    private IEnumerator ScaleUpRoutine(GameObject powerup, Vector3 powerupScale)
    {
        // Activated first so that the object is visible while it grows.
        powerup.SetActive(true);
        float t = 0;

        while (t < 1f)
        {
            // Disabling a MonoBehaviour does not stop its coroutines. While the game is paused the
            // loop therefore idles here without advancing t, and it resumes where it stopped.
            if (!enabled)
            {
                yield return null;
                continue;
            }

            // The curve is sampled at t before t advances. Vector3.Lerp clamps its factor to 0..1,
            // so curve values above 1 do not overshoot the target.
            powerup.transform.localScale = Vector3.Lerp(Vector3.zero, powerupScale, _scaleUpCurve.Evaluate(t));

            t += Time.deltaTime * _scaleSpeed;
            yield return null;
        }

        // The last sampled t is below 1, so after the loop the scale is snapped to the exact
        // target.
        powerup.transform.localScale = powerupScale;
    }

    /// <summary>
    /// Scales the powerup from its current scale to 0.
    /// </summary>
    private IEnumerator ScaleDownRoutine(GameObject powerup, Vector3 powerupScale)
    {
        float t = 0;

        while (t < 1f)
        {
            if (!enabled)
            {
                yield return null;
                continue;
            }

            // Interpolation starts from powerupScale, the stored full size passed in, not from the
            // transform's current scale.
            powerup.transform.localScale = Vector3.Lerp(powerupScale, Vector3.zero, _scaleDownCurve.Evaluate(t));
            t += Time.deltaTime * _scaleSpeed;
            yield return null;
        }

        powerupScale = Vector3.zero;
        // Deactivating the object is what lets a later ScalePowerup(true) see it as inactive and
        // grow it again.
        powerup.SetActive(false);
    }

    /// <summary>
    /// Toggles the powerup on and off
    /// </summary>
    private IEnumerator BlinkRoutine(GameObject powerup, float powerupDuration)
    {
        float t = 0;
        // blinkTimer shrinks by _blinkInterval at each toggle, so each next toggle waits for a
        // later threshold. Example: duration 10, _blinkTime 3 and _blinkInterval 0.5 toggle once t
        // passes 7, 7.5, 8 and so on up to 9.5; after that the threshold is 10 and the loop has
        // ended.
        float blinkTimer = _blinkTime;
        // Expects a MeshRenderer on the powerup object itself; only that renderer blinks.
        MeshRenderer powerupMeshRenderer = powerup.GetComponent<MeshRenderer>();
        powerupMeshRenderer.enabled = true;

        while (t < powerupDuration)
        {
            if (!enabled)
            {
                yield return null;
                continue;
            }

            if (t > powerupDuration - blinkTimer)
            {
                // At most one toggle happens per frame, so an interval shorter than a frame pushes
                // later toggles back.
                powerupMeshRenderer.enabled = !powerupMeshRenderer.enabled;
                blinkTimer -= _blinkInterval;
            }

            // t counts only unpaused seconds, since paused frames skip this line.
            t += Time.deltaTime;
            yield return null;
        }

        // Ends with the renderer on, so an odd number of toggles does not leave the object hidden.
        powerupMeshRenderer.enabled = true;
    }
    #endregion
    #region Public methods

    /// <summary>
    /// Decides whether it should scale the powerup up or down.
    /// </summary>
    private void ScalePowerup(bool up, GameObject powerup, Vector3 powerupScale, ref IEnumerator scaleRoutine, ref bool isDeactivating)
    {
        // The grow branch does nothing if the object is active and not shrinking, for example on a
        // second activation while it is fully shown.
        if (up)
        {
            if (isDeactivating || !powerup.activeSelf)
            {
                // Yes, the MoveNext() needs to be here.
                if (scaleRoutine != null && scaleRoutine.MoveNext())
                {
                    // Reached only when MoveNext reported the routine as unfinished. That call has
                    // also run one more step of the routine's body before it is stopped.
                    StopCoroutine(scaleRoutine);
                }

                // The field is replaced through ref, so the next call stops this new routine.
                scaleRoutine = ScaleUpRoutine(powerup, powerupScale);
                StartCoroutine(scaleRoutine);

                // Writes through ref to the caller's flag.
                isDeactivating = false;
            }
        }
        else
        {
            // Yes, the MoveNext() needs to be here.
            if (scaleRoutine != null && scaleRoutine.MoveNext())
            {
                StopCoroutine(scaleRoutine);
            }
             
            // The shrink is always restarted, even when one is already running or the object is
            // already inactive.
            scaleRoutine = ScaleDownRoutine(powerup, powerupScale);
            StartCoroutine(scaleRoutine);

            isDeactivating = true;
        }
    }

    private void BlinkPowerup(GameObject powerup, float duration, ref IEnumerator blinkRoutine)
    {
        // Yes, the MoveNext() needs to be here.
        if (blinkRoutine != null && blinkRoutine.MoveNext())
        {
            // Restarting the blink makes its timing follow the new duration when the powerup is
            // picked up again.
            StopCoroutine(blinkRoutine);
        }

        blinkRoutine = BlinkRoutine(powerup, duration);
        StartCoroutine(blinkRoutine);
    }
    #endregion

    #region Event Listeners
    private void PowerupActivation(PowerupTypes powerupType)
    {
        // The same duration that Powerup uses for its timer, so the blink ends together with the
        // powerup.
        float duration = PowerupsManager.Instance.GetPowerupDuration(powerupType);

        // Types other than Boost, Shield and CoinMagnet produce no effect here.
        switch (powerupType)
        {
            // Boost shows the booster and wings and plays the world particles. It has no blink.
            case PowerupTypes.Boost:
                ScalePowerup(true, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
                ScalePowerup(true, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
                for (int i = 0; i < _boosterWorldParticles.Length; i++)
                {
                    _boosterWorldParticles[i].Play();
                }
                break;
            case PowerupTypes.Shield:
                bool wasDeactivatingShield = _deactivatingShield;
                for (int i = 0; i < _shield.Length; i++)
                {
                    // The deactivating flag is shared by all shield objects, so each object gets a
                    // copy of its value from before the loop and the shared flag is cleared after.
                    bool shieldDeactivating = wasDeactivatingShield;
                    ScalePowerup(true, _shield[i], _shieldTargetScale[i], ref _shieldScaleRoutine[i], ref shieldDeactivating);
                    BlinkPowerup(_shield[i], duration, ref _shieldBlinkRoutine[i]);
                }
                // Cleared once, after all objects have been handled.
                _deactivatingShield = false;
                break;
            case PowerupTypes.CoinMagnet:
                bool wasDeactivatingMagnet = _deactivatingMagnet;
                for (int i = 0; i < _magnet.Length; i++)
                {
                    // Same per-object copy of the shared flag as in the shield case.
                    bool magnetDeactivating = wasDeactivatingMagnet;
                    ScalePowerup(true, _magnet[i], _magnetTargetScale[i], ref _magnetScaleRoutine[i], ref magnetDeactivating);
                    BlinkPowerup(_magnet[i], duration, ref _magnetBlinkRoutine[i]);
                }
                _deactivatingMagnet = false;
                break;
        }
    }

    private void PowerupDeactivation(PowerupTypes powerupType)
    {
        // Only Shield and CoinMagnet are handled here; booster and wings are hidden through the
        // PlayerController events. Blink routines are not stopped here and run out on their own
        // duration.
        switch (powerupType)
        {
            case PowerupTypes.Shield:
                for (int i = 0; i < _shield.Length; i++)
                {
                    // All objects share _deactivatingShield by ref, so after the loop it is true
                    // whenever the array is non-empty.
                    ScalePowerup(false, _shield[i], _shieldTargetScale[i], ref _shieldScaleRoutine[i], ref _deactivatingShield);
                }
                break;
            case PowerupTypes.CoinMagnet:
                for (int i = 0; i < _magnet.Length; i++)
                {
                    ScalePowerup(false, _magnet[i], _magnetTargetScale[i], ref _magnetScaleRoutine[i], ref _deactivatingMagnet);
                }
                break;
        }
    }

    private void HandleBoosterDeactivation()
    {
        // Does nothing while the player object is inactive in the hierarchy.
        if (InfiniteRunner.Player.PlayerController.instance.gameObject.activeInHierarchy)
        {
            ScalePowerup(false, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
            ScalePowerup(false, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
            for (int i = 0; i < _boosterWorldParticles.Length; i++)
            {
                _boosterWorldParticles[i].Stop();
                // Clear after Stop removes particles already emitted, so none linger after the
                // booster is gone.
                _boosterWorldParticles[i].Clear();
            }
        }
    }

    private void SpaceTransition(bool isInSpace)
    {
        if (isInSpace)
        {
            ScalePowerup(true, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
            ScalePowerup(true, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
            for (int i = 0; i < _boosterWorldParticles.Length; i++)
            {
                // World particles are cleared but left playing while in space.
                _boosterWorldParticles[i].Clear();
            }
            for (int i = 0; i < _boosterSpaceParticles.Length; i++)
            {
                _boosterSpaceParticles[i].Play();
            }
        }
        else
        {
            // Leaving space shrinks the booster and wings and stops the space particles. World
            // particles are not restarted here.
            ScalePowerup(false, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
            ScalePowerup(false, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
            for (int i = 0; i < _boosterSpaceParticles.Length; i++)
            {
                _boosterSpaceParticles[i].Stop();
                _boosterSpaceParticles[i].Clear();
            }
        }
    }

    private void Headstart(bool activation)
    {
        if (activation)
        {
            // Same effects as a Boost activation, and on the off branch the same as
            // HandleBoosterDeactivation but without its activeInHierarchy check.
            ScalePowerup(true, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
            ScalePowerup(true, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
            for (int i = 0; i < _boosterWorldParticles.Length; i++)
            {
                _boosterWorldParticles[i].Play();
            }
        }
        else
        {
            ScalePowerup(false, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
            ScalePowerup(false, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);
            for (int i = 0; i < _boosterWorldParticles.Length; i++)
            {
                _boosterWorldParticles[i].Stop();
                _boosterWorldParticles[i].Clear();
            }
        }
    }

    private void GamePaused(bool isGamePaused)
    {
        // A disabled component keeps its coroutines; they check enabled and hold still while
        // paused.
        enabled = !isGamePaused;
    }

    private void GameEnd(InfiniteRunner.Game.GameOverType gameOverType)
    {
        // Objects are hidden at once, with no shrink animation. Each routine is stopped only after
        // the same MoveNext check as in ScalePowerup.
        if (_boosterScaleRoutine != null && _boosterScaleRoutine.MoveNext())
        {
            StopCoroutine(_boosterScaleRoutine);
        }
        _booster.SetActive(false);

        if (_wingsScaleRoutine != null && _wingsScaleRoutine.MoveNext())
        {
            StopCoroutine(_wingsScaleRoutine);
        }
        _wings.SetActive(false);

        // Blink routines are stopped before the scale routines. Particle systems are not touched
        // here.
        for (int i = 0; i < _shieldBlinkRoutine.Length; i++)
        {
            if (_shieldBlinkRoutine[i] != null && _shieldBlinkRoutine[i].MoveNext())
            {
                StopCoroutine(_shieldBlinkRoutine[i]);
            }
        }
        for (int i = 0; i < _magnetBlinkRoutine.Length; i++)
        {
            if (_magnetBlinkRoutine[i] != null && _magnetBlinkRoutine[i].MoveNext())
            {
                StopCoroutine(_magnetBlinkRoutine[i]);
            }
        }

        for (int i = 0; i < _shieldScaleRoutine.Length; i++)
        {
            if (_shieldScaleRoutine[i] != null && _shieldScaleRoutine[i].MoveNext())
            {
                StopCoroutine(_shieldScaleRoutine[i]);
            }
            // The deactivating flags are left unchanged. A later activation still grows each
            // object because the object is now inactive.
            _shield[i].SetActive(false);
        }
        for (int i = 0; i < _magnetScaleRoutine.Length; i++)
        {
            if (_magnetScaleRoutine[i] != null && _magnetScaleRoutine[i].MoveNext())
            {
                StopCoroutine(_magnetScaleRoutine[i]);
            }
            _magnet[i].SetActive(false);
        }
    }
    #endregion
}
