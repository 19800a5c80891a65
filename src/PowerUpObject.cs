/*
 * A pickup that, on touching the player layer, activates its power-up type, plays the player's
 * collection particles and deactivates itself.
 */
using UnityEngine;
using InfiniteRunner.Player;

public class PowerUpObject : CollidableObject
{
    public PowerupTypes powerUpType;

    private int _playerLayer;

    private void Awake()
    {
        _playerLayer = LayerMask.NameToLayer("Player");    
    }

	void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == _playerLayer)
        {
            PowerupsManager.Instance.ActivatePowerup(powerUpType);
            PlayerController.instance.powerupCollectionParticleSystem.Play();
            CollidableDeactivation();
        }
    }
}
