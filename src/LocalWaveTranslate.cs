/*
 * Moves the object back and forth along _translation around its Awake position, with a sine of
 * Time.time scaled by _intensity, and holds still while the game is paused. Time.time keeps
 * running during a pause, so the motion jumps to the current phase on resume.
 */
using UnityEngine;
using InfiniteRunner.Game;


/// <summary>
/// Translates an object towards a direction using a sinusoidal wave motion.
/// </summary>
public class LocalWaveTranslate : MonoBehaviour {
    
    [SerializeField] private Vector3 _translation;
    [SerializeField] private float _speed;
    [SerializeField] private float _intensity;
    [SerializeField] private float _offset;

    private Vector3 _initialPosition;
    private bool _enabled = true;

	void Awake () {
        _initialPosition = transform.localPosition;
	}
	
    void OnEnable() {
        transform.localPosition = _initialPosition + _translation * Mathf.Sin(Time.time * _speed + _offset) * _intensity;
        // Unlike LocalScale, this needs GameManager.instance to exist on enable and disable.
        GameManager.instance.OnPauseGame += GamePaused;
    }

    void OnDisable() {
        GameManager.instance.OnPauseGame -= GamePaused;
    }

	void Update () {
        if(_enabled)
            transform.localPosition = _initialPosition + _translation * Mathf.Sin(Time.time * _speed + _offset) * _intensity;
    }

    void GamePaused(bool isGamePaused) {
        _enabled = !isGamePaused;
    }
}
