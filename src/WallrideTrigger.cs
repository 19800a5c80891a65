/*
 * Counts how many wall trigger volumes the player is inside, per side. It increments the player's
 * left or right counter on entry and decrements it on exit, so overlapping walls keep the count
 * above zero until the player has left all of them.
 */
using UnityEngine;
using InfiniteRunner.Player;

public class WallrideTrigger : MonoBehaviour
{

    public bool isRightWall;

    private int playerLayer;

    public void Awake()
    {
        // The layer index is looked up once here rather than on every contact.
        playerLayer = LayerMask.NameToLayer("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == playerLayer)
        {
            if(isRightWall)
            {
                PlayerController.instance.rightWallrideColliders++;
            }
            else
            {
                PlayerController.instance.leftWallrideColliders++;
            }
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == playerLayer)
        {
            if (isRightWall)
            {
                PlayerController.instance.rightWallrideColliders--;
            }
            else
            {
                PlayerController.instance.leftWallrideColliders--;
            }
        }
    }
}
