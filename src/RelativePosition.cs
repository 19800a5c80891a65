using UnityEngine;

/// <summary>
/// Follows a target with a fixed offset on the chosen axes only.
/// </summary>
public class RelativePosition : MonoBehaviour {

    public GameObject target;
    public bool useX, useY, useZ;
    public Vector3 relativePosition;

	void Update () {
        //take the target position, add the relative position, ignore axes
        Vector3 v = target.transform.position + relativePosition;
        // Axes that are switched off keep this object's own coordinate.
        if (!useX)
            v.x = transform.position.x;
        if (!useY)
            v.y = transform.position.y;
        if (!useZ)
            v.z = transform.position.z;
        transform.position = v;
	}
}
