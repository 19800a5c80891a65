/*
 * A coin collected on touching the player layer. If marked as pulled by magnet, touching the
 * magnet layer instead makes it fly toward the player until it arrives. Collection reports to the
 * player and the game manager, plays a sound and deactivates the coin.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class CustomCoin : CollidableObject
{
    [SerializeField]
    private int _coinValue = 1;
    [SerializeField]
    private SoundEffects _soundEffect = SoundEffects.CoinSoundEffect;
    [SerializeField]
    private bool _isPulledByMagnet;
    [SerializeField]
    private float _collectSpeed;
    [SerializeField]
    private Vector3 _collectPoint;
    [SerializeField]
    private float _sqrCollectDistance;
    [SerializeField]
    private AnimationCurve _pullCurve;

    private Vector3 _pullStartPosition;
    /// <summary>
    /// Set while a pull runs, so further triggers neither restart it nor collect twice.
    /// </summary>
    private bool _isBeingCollected;

    private int _playerLayer;
    private int _magnetLayer;

    private void Awake()
    {
        _playerLayer = LayerMask.NameToLayer("Player");
        _magnetLayer = LayerMask.NameToLayer("CoinMagnet");
    }

    void OnTriggerEnter(Collider other)
    {
        if (_isBeingCollected)
        {
            return;
        }

        if (other.gameObject.layer == _playerLayer)
        {
            Collect();
        }
        else if (_isPulledByMagnet && other.gameObject.layer == _magnetLayer)
        {
            StartCoroutine(PullCoinCoroutine());
        }
    }

    public void Collect()
    {
        PlayerController.instance.CoinCollected(true);
        GameManager.instance.CoinCollected(_coinValue, true);
        AudioManager.instance.PlaySoundEffect(_soundEffect);

        CollidableDeactivation();
    }

    private IEnumerator PullCoinCoroutine()
    {
        _isBeingCollected = true;
        Vector3 _pullStartPosition = transform.position;
        float t = 0.0f;
        // Compares squared distances: a _sqrCollectDistance of 0.25 ends the pull within 0.5 units
        // of the player's position plus _collectPoint.
        while ((PlayerController.instance.transform.position + _collectPoint - transform.position).sqrMagnitude > _sqrCollectDistance)
        {
            if (GameManager.instance.gamePaused)
            {
                yield return null; 

                continue;
            }

            // The target follows the player every frame, and the curve input grows faster at
            // higher player speed. With _collectSpeed 2 and ForwardSpeed 8, it advances 4 per
            // second.
            transform.position = Vector3.Lerp(_pullStartPosition, PlayerController.instance.transform.position + _collectPoint, _pullCurve.Evaluate(t * (_collectSpeed + PlayerController.instance.ForwardSpeed / 4)));
            t += Time.deltaTime;
            yield return null;
        }

        Collect();
        _isBeingCollected = false;
    }
}
