/*
 * A non-fire ball moved by non-kinematic physics without gravity, starting DeactivateBall on
 * enable; its parameterless KickBall passes true.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class ShootingBall : Ball
{
    protected override void Init()
    {
        base.Init();

        _isFireBall = false;
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        _rigidbody.useGravity = false;
        _rigidbody.isKinematic = false;

        StartCoroutine("DeactivateBall");
    }

    public override void KickBall()
    {
        KickBall(true);
    }
}
