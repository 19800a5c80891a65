/*
 * A collidable obstacle with a flag for whether it can be run on top of.
 */
using UnityEngine;

public class ObstacleObject : CollidableObject
{
    public bool canRunOnTop;
}
