/*
 * When an object tagged Player or Boss enters the trigger, opens the linked portal if it is closed
 * and switches the camera's far clip plane. For a portal that leads to space, it also moves the
 * space scene to the portal's z.
 */
using UnityEngine;

[RequireComponent(typeof(Collider))]
public class PortalActivator : MonoBehaviour
{
    [SerializeField]
    private Portal _portal;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player" || other.tag == "Boss")
        {
            if(_portal.IsOpen != true)
            {
                _portal.Open();
                CameraController.Instance.SetFarClipPlaneSpace();
            }

            if (_portal.isSectionTransitionToSpace)
            {
                PortalManager.Instance.MoveSpace(_portal.transform.position.z);
            }
        }
    }
}
