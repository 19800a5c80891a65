/*
 * A non-fire ball held kinematic without gravity; its parameterless KickBall passes false.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class FlowerBall : Ball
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
        _rigidbody.isKinematic = true;
    }

    public override void KickBall()
    {
        KickBall(false);
    }
}
