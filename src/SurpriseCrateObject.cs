/*
 * A crate pickup. When a Player-layer collider touches it, it adds one Surprise crate consumable,
 * plays the power-up sound and the player's particles, and returns itself to the ResourcesManager.
 * While enabled it also listens for consumable changes, and every crate removes itself once the
 * player holds exactly one.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class SurpriseCrateObject : MonoBehaviour
{
    void OnEnable()
    {
        DataManager.instance.OnConsumableAmountChanged += _HandleConsumableAmountChanged;
    }

    void OnDestroy()
    {
        // The null check lets teardown proceed when DataManager is already gone.
        if (DataManager.instance != null)
        {
            DataManager.instance.OnConsumableAmountChanged -= _HandleConsumableAmountChanged;
        }
    }

    void OnDisable()
    {
        if (DataManager.instance != null)
        {
            DataManager.instance.OnConsumableAmountChanged -= _HandleConsumableAmountChanged;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            DataManager.instance.AddToConsumableAmount(1, "Surprise crate", false);
            AudioManager.instance.PlaySoundEffect(SoundEffects.PowerUpSoundEffect);
            PlayerController.instance.powerupCollectionParticleSystem.Play();

            Singleton<ResourcesManager>.Instance.RemoveResourceInstance(this.gameObject, false);
        }
    }

    private void _HandleConsumableAmountChanged(string consumableID)
    {
        // Only an amount of exactly 1 triggers removal, so a change to any other amount leaves the
        // crates in place.
        if (consumableID == "Surprise crate" && DataManager.instance.GetConsumableAmount("Surprise crate") == 1)
        {
            Singleton<ResourcesManager>.Instance.RemoveResourceInstance(this.gameObject, false);
        }
    }
}
