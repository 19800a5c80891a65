/*
 * Grows from zero on enable, scaling the Awake scale by _scaleCurve at _t*_speed+_offset, and
 * freezes while GameManager reports a pause. The _unsubscribe flag makes OnDisable remove only a
 * subscription OnEnable actually made.
 */
using UnityEngine;
using InfiniteRunner.Game;

/// <summary>
/// Makes an UI element slowly change its scale, creating a pulsing effect.
/// </summary>
public class LocalScale : MonoBehaviour {

    [SerializeField] private AnimationCurve _scaleCurve;
    [SerializeField] private float _speed;
    [SerializeField] private float _offset;
    
    private float _t = 0;
    private Vector3 _targetScale;
    private bool _unsubscribe;
    private bool _enabled = true;
    
    void Awake() {
        _targetScale = transform.localScale;
    }

    void OnEnable() {
        // Make it invisible at first.
        transform.localScale = Vector3.zero;
        // Resetting _t replays the curve from its start on every enable.
        _t = 0;

        if(GameManager.instance) {
            GameManager.instance.OnPauseGame += HandleGamePaused;
            _unsubscribe = true;
        }
    }

    private void OnDisable() {
        if(GameManager.instance && _unsubscribe) {
            GameManager.instance.OnPauseGame -= HandleGamePaused;
            _unsubscribe = false;
        }
    }

    void Update() {
        if(_enabled) {
            transform.localScale = _targetScale * _scaleCurve.Evaluate(_t * _speed + _offset);
            // _t only advances while unpaused, so the pulse resumes where it stopped.
            _t += Time.deltaTime;
        }
    }

    void HandleGamePaused(bool isGamePaused) {
        _enabled = !isGamePaused;
    }
}
