/*
 * Exposes the assigned ball's KickBall as a public Kick method.
 */
using UnityEngine;

public class KickBall : MonoBehaviour
{
    public Ball ball;

	public void Kick()
    {
        ball.KickBall();
    }
}
