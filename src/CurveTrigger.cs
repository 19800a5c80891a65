/*
 * When a collider on the Player layer enters this trigger, the player is switched to the
 * configured slot and moved along the parent's iTween path by distance travelled. Player movement
 * stays disabled until the path's z span is covered.
 */
using UnityEngine;
using System.Collections;
using InfiniteRunner.Player;

public class CurveTrigger : MonoBehaviour
{
	public int newSlotPosition; // load up with the slot position that should be moved to when trigger is activated
	private int playerLayer;
	private iTweenPath path;
	
	public void Awake ()
	{
		playerLayer = LayerMask.NameToLayer("Player");
		path = transform.parent.GetComponent<iTweenPath>();
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == playerLayer) {
			StartCoroutine(FollowCurve(other.gameObject));
		}
	}
	
	private IEnumerator FollowCurve(GameObject player)
	{
		// The second argument is true when the target slot index is greater than the current one.
		PlayerController.instance.ChangeSlots((SlotPosition)newSlotPosition, newSlotPosition > (int)PlayerController.instance.GetCurrentSlotPosition());
		PlayerController.instance.movementEnabled = false;
		
		Vector3[] pathArray = path.GetPath();
		Quaternion[] rotationArray = path.GetRotations();
		int lastNode = pathArray.Length - 1;
		float startDistance = PlayerController.instance.totalMoveDistance;
		// The curve's length is its z span: with nodes from z 0 to 20 and a start of 100, it ends
		// at 120.
		float endDistance = startDistance + (pathArray[pathArray.Length - 1].z - pathArray[0].z);
		while (PlayerController.instance.totalMoveDistance < endDistance) {
			float currentPercent = (PlayerController.instance.totalMoveDistance - startDistance) / (endDistance - startDistance);
			iTween.PutOnPath(player, path.GetPath(), currentPercent);
			// rotate effect
			int pathIndex = (int)(currentPercent * lastNode);
			float start = (float)pathIndex / (float)lastNode;
			// With five nodes, a percent of 0.3 falls in segment 1, which spans 0.25 to 0.5, so
			// the rotation is 0.2 of the way from node 1 to node 2.
			float rotationPercent = (currentPercent - start) / ((float)(pathIndex + 1) / (float)lastNode - start);
			player.transform.rotation = Quaternion.Lerp(rotationArray[pathIndex],rotationArray[pathIndex+1],rotationPercent);
			yield return new WaitForEndOfFrame();			
		}
		
		PlayerController.instance.movementEnabled = true;
	}
}
