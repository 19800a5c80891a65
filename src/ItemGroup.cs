/*
 * Spreads its children evenly along local y across one jump's distance, centered on this object.
 */
using UnityEngine;
using InfiniteRunner.Player;

public class ItemGroup : MonoBehaviour
{
    private const float _ADDITIONAL_DISTANCE = 0.5f;

	void OnEnable()
    {
        float xSpeed = PlayerController.instance.NormalForwardSpeed;
        float ySpeed = PlayerController.instance.jumpForce;
        float gravity = Mathf.Abs(PlayerController.instance.gravity);

        float angle = Mathf.Atan2(ySpeed, xSpeed);

        float speed = xSpeed / Mathf.Cos(angle);
        // v² sin 2θ / g reduces to 2·x·y / g. With x 10, y 5 and gravity 20 it is 5 + 0.5 = 5.5,
        // so three children sit at -2.75, 0 and 2.75.
        float range = Mathf.Pow(speed, 2) * Mathf.Sin(2 * angle) / gravity + _ADDITIONAL_DISTANCE;

        float min = range * 0.5f;
        float step = range / (transform.childCount - 1);

        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            Vector3 position = child.localPosition;
            position.y = step * i - min;
            child.localPosition = position;
        }
    }
}
