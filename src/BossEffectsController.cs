/*
 * Shows and hides the boss's booster and wings, and starts and stops the booster's world particle
 * systems. Activation grows each object from zero to the scale it had at Awake, following
 * _scaleUpCurve at a rate set by _scaleSpeed. Deactivation and game end stop any running scale
 * coroutine and hide both objects at once. The GameManager pause event disables the component,
 * which freezes the coroutines' progress and pauses the particles.
 */
using UnityEngine;
using InfiniteRunner.Game;
using System.Collections;

public class BossEffectsController : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one other code reaches.
    /// </summary>
    public static BossEffectsController Instance;
    [SerializeField] private GameObject _booster;
    [SerializeField] private ParticleSystem[] _boosterWorldParticles;
    [SerializeField] private GameObject _wings;

    [SerializeField] private AnimationCurve _scaleUpCurve;
    [SerializeField] private AnimationCurve _scaleDownCurve;
    [SerializeField] private float _scaleSpeed;

    /// <summary>
    /// Captured from the authoring scale in Awake and used as the end scale of every grow, so it
    /// stays correct even if a grow was interrupted part way.
    /// </summary>
    private Vector3 _boosterTargetScale;
    private Vector3 _wingsTargetScale;
    private bool _deactivatingBooster;
    private bool _deactivatingWings;
    /// <summary>
    /// The coroutines last started for each object, kept so a later activation or deactivation can
    /// stop them before starting new ones.
    /// </summary>
    private IEnumerator _boosterScaleRoutine;
    private IEnumerator _wingsScaleRoutine;

    void Awake () {
        Instance = this;
        _boosterTargetScale = _booster.transform.localScale;
        _wingsTargetScale = _wings.transform.localScale;
    }

    void Start () {
        GameManager.instance.OnPauseGame += GamePaused;
        GameManager.instance.OnEndGame += GameEnd;
    }

    public void ActivateBooster () {
        // Goes through ScalePowerup, so calling this again while both objects are already shown
        // and not shrinking does not restart their grow.
        ScalePowerup(true, _booster, _boosterTargetScale, ref _boosterScaleRoutine, ref _deactivatingBooster);
        ScalePowerup(true, _wings, _wingsTargetScale, ref _wingsScaleRoutine, ref _deactivatingWings);

        for(int i = 0; i < _boosterWorldParticles.Length; i++) {
            _boosterWorldParticles[i].Play();
        }
    }

    public void DeactivateBooster () {
        for(int i = 0; i < _boosterWorldParticles.Length; i++) {
            _boosterWorldParticles[i].Stop();
            _boosterWorldParticles[i].Clear();
        }

        if(_boosterScaleRoutine != null && _boosterScaleRoutine.MoveNext()) {
            StopCoroutine(_boosterScaleRoutine);
        }
        _booster.SetActive(false);

        if(_wingsScaleRoutine != null && _wingsScaleRoutine.MoveNext()) {
            StopCoroutine(_wingsScaleRoutine);
        }
        _wings.SetActive(false);
    }

    public void ClearModelRotation () {
        _wings.transform.localEulerAngles = new Vector3(270f, 0f, 0f);
        _booster.transform.localEulerAngles = new Vector3(90f, 180f, 0f);
    }

    /// <summary>
    /// Progress t runs from 0 up to 1 and is mapped through _scaleUpCurve. For example, with
    /// _scaleSpeed 2 at 60 fps, t rises by about 0.033 per frame, so the grow takes about 30
    /// frames. A disabled component keeps running coroutines, so the enabled check holds progress
    /// while the game is paused. The exact target is written after the loop because the last
    /// evaluated t can fall short of 1.
    /// </summary>
    IEnumerator ScaleUpRoutine (GameObject powerup, Vector3 powerupScale) {
        powerup.SetActive(true);
        float t = 0f;
        while(t < 1f) {
            if(enabled == false) {
                yield return null;
                continue;
            }

            powerup.transform.localScale = Vector3.Lerp(Vector3.zero, powerupScale, _scaleUpCurve.Evaluate(t));
            t += Time.deltaTime * _scaleSpeed;

            yield return null;
        }
        powerup.transform.localScale = powerupScale;
    }

    /// <summary>
    /// Mirrors ScaleUpRoutine, but lerps from the given scale down to zero along _scaleDownCurve
    /// and hides the object at the end.
    /// </summary>
    IEnumerator ScaleDownRoutine (GameObject powerup, Vector3 powerupScale) {
        float t = 0f;
        while(t < 1f) {
            if(enabled == false) {
                yield return null;
                continue;
            }

            powerup.transform.localScale = Vector3.Lerp(powerupScale, Vector3.zero, _scaleDownCurve.Evaluate(t));
            t += Time.deltaTime * _scaleSpeed;

            yield return null;
        }
        powerupScale = Vector3.zero;
        powerup.SetActive(false);
    }

    void ScalePowerup(bool up, GameObject powerup, Vector3 powerupScale, ref IEnumerator scaleRoutine, ref bool isDeactivating) {
        if(up) {
            // Restarts only when the object is shrinking or hidden, so a grow that is already
            // running or finished is left as it is.
            if(isDeactivating || !powerup.activeSelf) {
                if(scaleRoutine != null && scaleRoutine.MoveNext()) {
                    StopCoroutine(scaleRoutine);
                }

                scaleRoutine = ScaleUpRoutine(powerup, powerupScale);
                StartCoroutine(scaleRoutine);
                // Cleared so that a later up request while the object is shown does not restart
                // the grow.
                isDeactivating = false;
            }
        } else {
            if(scaleRoutine != null && scaleRoutine.MoveNext()) {
                StopCoroutine(scaleRoutine);
            }

            scaleRoutine = ScaleDownRoutine(powerup, powerupScale);
            StartCoroutine(scaleRoutine);
            isDeactivating = true;
        }
    }

    void GamePaused (bool isGamePaused) {
        // Disabling the component is what the scale routines check to hold their progress during a
        // pause.
        enabled = !isGamePaused;

        for(int i = 0; i < _boosterWorldParticles.Length; i++) {
            ToggleParticleSystemPlayback(_boosterWorldParticles[i], isGamePaused);
        }
    }

    void GameEnd (GameOverType gameOverType) {
        if(_boosterScaleRoutine != null && _boosterScaleRoutine.MoveNext()) {
            StopCoroutine(_boosterScaleRoutine);
        }
        _booster.SetActive(false);

        if(_wingsScaleRoutine != null && _wingsScaleRoutine.MoveNext()) {
            StopCoroutine(_wingsScaleRoutine);
        }
        _wings.SetActive(false);
    }

    /// <summary>
    /// Pause(true) and Play(true) also act on child systems. Only a paused system is resumed, so a
    /// system stopped by DeactivateBooster stays stopped after unpause.
    /// </summary>
    void ToggleParticleSystemPlayback(ParticleSystem particleSystem, bool isPaused) {
        if(isPaused) {
            if(particleSystem.isPlaying) {
                particleSystem.Pause(true);
            }
        } else {
            if(particleSystem.isPaused) {
                particleSystem.Play(true);
            }
        }
    }

}
