/*
 * When a Player-layer collider touches the pickup, it raises the manager's collected count by one,
 * plays the power-up sound and particles, and returns itself to the ResourcesManager. Each
 * instance listens to the manager's change event only while enabled.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

/// <summary>
/// A weekly-challenge pickup. All pickups in the scene remove themselves when the count reaches
/// 20, and one laid after that at once.
/// </summary>
public class WeeklyChallengeObject : MonoBehaviour
{
    void OnEnable()
    {
        Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged += _HandleCollectedPickupsAmountChanged;
        // The check runs right away, so a pickup enabled after the count reached 20 acts without
        // waiting for another event.
        _HandleCollectedPickupsAmountChanged();
    }

    void OnDestroy()
    {
        // Exists() guards the unsubscribe when the manager may already be gone, as during scene
        // teardown.
        if (Singleton<WeeklyChallengeManager>.Exists())
        {
            Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged -= _HandleCollectedPickupsAmountChanged;
        }
    }

    void OnDisable()
    {
        if (Singleton<WeeklyChallengeManager>.Exists())
        {
            Singleton<WeeklyChallengeManager>.Instance.OnCollectedPickupsAmountChanged -= _HandleCollectedPickupsAmountChanged;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount++;
            AudioManager.instance.PlaySoundEffect(SoundEffects.PowerUpSoundEffect);
            PlayerController.instance.powerupCollectionParticleSystem.Play();

            Singleton<ResourcesManager>.Instance.RemoveResourceInstance(this.gameObject, false);
        }
    }

    private void _HandleCollectedPickupsAmountChanged()
    {
        // Only exactly 20 matches, so a count that passes 20 no longer removes the pickups.
        if (Singleton<WeeklyChallengeManager>.Instance.collectedPickupAmount == 20)
        {
            Singleton<ResourcesManager>.Instance.RemoveResourceInstance(this.gameObject, false);
        }
    }
}
