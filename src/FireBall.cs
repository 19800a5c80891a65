/*
 * A fire ball that stays active for at most 8 seconds, moves by non-kinematic physics without
 * gravity, and starts DeactivateBall on enable.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class FireBall : Ball
{
    protected override void Init()
    {
        base.Init();

        _isFireBall = true;
        _maxActiveTime = 8.0f;
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        _rigidbody.useGravity = false;
        _rigidbody.isKinematic = false;

        StartCoroutine("DeactivateBall");
    }
}
