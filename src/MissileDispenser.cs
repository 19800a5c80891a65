/*
 * Fires one missile at the player on entering its trigger, moving the trigger so the two meet near
 * the dispenser.
 */
using UnityEngine;
using InfiniteRunner.Player;

public class MissileDispenser : MonoBehaviour
{
    [SerializeField]
    private float _missileSpeed;
    [SerializeField]
    private float _missileSpawnDistance;

    private BoxCollider _collider;
    private float _colliderDistance;
    private bool _hasFired;

    void Awake()
    {
        _collider = GetComponent<BoxCollider>();
    }

    void OnEnable()
    {
        // Reset on every enable so a reused dispenser can fire again.
        _hasFired = false;
    }

    void Update()
    {
        if (!_hasFired)
        {
            Vector3 center = _collider.center;
            // center z = -spawnDistance·playerSpeed/missileSpeed. With spawn 30, missile 20 and
            // player 10, the trigger sits 15 units back. The player then needs 1.5 s to reach the
            // dispenser, the same time the missile takes to cover 30 units.
            center.z = -(_missileSpawnDistance / ((_missileSpeed) / PlayerController.instance.currentForwardSpeed));
            _collider.center = center;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!_hasFired && other.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            FireMissile();
        }
    }

    private void FireMissile()
    {
        Missile missile = ResourcesManager.Instance.GetResourceInstance("Prefabs/Missile").GetComponent<Missile>();
        Vector3 missilePosition = transform.position;
        missilePosition.y += 0.4f;
        missilePosition.z += _missileSpawnDistance;

        missile.transform.position = missilePosition;

        missile.Fire(_missileSpeed);

        _hasFired = true;
    }
}
