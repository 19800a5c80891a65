/*
 * A pooled missile that flies along its own forward axis, which is world back after enabling. Once
 * it passes the player by _removalDistance, it returns itself to ResourcesManager. Fire starts it
 * at a constant speed, while FireSpecial scales speed and spin by a curve over elapsed time. While
 * flying it follows the game's pause event. OnDisable unsubscribes and resets the flags so the
 * instance can be reused.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Missile : MonoBehaviour
{
    [SerializeField]
    private Vector3 _rotation;
    [SerializeField]
    private float _removalDistance;

    private float _speed;
    private bool _enabled;

    /// <summary>
    /// Records whether GamePaused is subscribed, so OnDisable removes it only after Fire, and only
    /// once.
    /// </summary>
    private bool _unsubscribe;

    private bool _fireSpecial;
    private float _t;
    private AnimationCurve _speedCurve;

    private Transform _mesh;
    private ParticleSystem _particleSystem;

    void Awake()
    {
        _mesh = transform.GetChild(0);
        _particleSystem = GetComponentInChildren<ParticleSystem>();
    }

    void OnEnable()
    {
        _enabled = false;
        transform.forward = Vector3.back;
        transform.localScale = Vector3.one;

        _mesh.transform.Rotate(Vector3.right, Random.Range(-180, 180), Space.Self);

        transform.GetChild(transform.childCount - 1).gameObject.SetActive(true);
    }

    void OnDisable()
    {
        _enabled = false;
        _fireSpecial = false;

        if (_particleSystem != null)
        {
            _particleSystem.Stop();
            _particleSystem.Clear();
        }

        if (_unsubscribe)
        {
            GameManager.instance.OnPauseGame -= GamePaused;
            _unsubscribe = false;
        }
    }

    void Update()
    {
        if (_enabled)
        {
            if (_fireSpecial)
            {
                transform.Translate(Vector3.forward * _speed * _speedCurve.Evaluate(_t) * Time.deltaTime, Space.Self);
                // Spin samples the curve 1.5 times faster than movement does.
                _mesh.Rotate(_rotation * _speedCurve.Evaluate(_t * 1.5f) * Time.deltaTime, Space.Self);
                _t += Time.deltaTime;
            }
            else
            {
                transform.Translate(Vector3.forward * _speed * Time.deltaTime, Space.Self);
                _mesh.Rotate(_rotation * Time.deltaTime, Space.Self);
            }

            // Removes the missile once its z minus the player's z drops below _removalDistance;
            // for example, -5 means five units behind the player.
            if (transform.position.z - PlayerController.instance.transform.position.z < _removalDistance)
            {
                ResourcesManager.Instance.RemoveResourceInstance(gameObject);

                _enabled = false;
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            AudioManager.instance.PlaySoundEffect(SoundEffects.MissileExplode);
            PlayerController.instance.PlayExplosionParticles();
            _enabled = false;
        }
    }

    public void Fire(float speed)
    {
        AudioManager.instance.PlaySoundEffect(SoundEffects.MissileFire);
        _particleSystem.Play();
        _speed = speed;
        _enabled = true;
        GameManager.instance.OnPauseGame += GamePaused;
        _unsubscribe = true;
    }

    public void FireSpecial(float speed, AnimationCurve speedCurve)
    {
        // The curve and timer are set before Fire turns movement on.
        _fireSpecial = true;
        _t = 0;
        _speedCurve = speedCurve;

        Fire(speed);
    }

    /// <summary>
    /// Stops movement while paused and resumes it afterward.
    /// </summary>
    void GamePaused(bool isPaused)
    {
        _enabled = !isPaused;
    }
}
