/*
 * A tutorial trigger volume. When the player enters, it records completion, sends its action (and
 * the target lane for lane changes) to the indicator UI, and sets itself as the checkpoint. When
 * the boss enters, it makes the boss jump or duck.
 */
using UnityEngine;
using InfiniteRunner.Game;

public class TutorialTrigger : MonoBehaviour
{
	public TutorialAction action;
	public int targetLane;
	
	private int _playerLayer;
	private int _bossLayer;

	void Awake()
	{
		_playerLayer = LayerMask.NameToLayer("Player");
		_bossLayer = LayerMask.NameToLayer("Boss");
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == _playerLayer)
		{
			if (action == TutorialAction.Completed)
				DataManager.instance.SetTutorialCompleted(true);
			
			TutorialIndicatorUI.instance.currentAction = action;
			
			// Other actions leave the indicator's previous targetLane unchanged.
			if (action == TutorialAction.Left || action == TutorialAction.Right)
			{
				TutorialIndicatorUI.instance.targetLane = targetLane;
			}

			TutorialIndicatorUI.instance.ShowInstruction(action);
			
			int instID = GetInstanceID();
			
			// The instance ID check keeps re-entering the same trigger from moving the checkpoint
			// again or resetting the tutorial score flag.
			if (GameManager.instance.TutorialCheckpointID != instID)
			{
				GameManager.instance.TutorialCheckpointID = instID;
				Bounds bounds = GetComponent<BoxCollider>().bounds;
				// Example: box bounds centered at x 1.6 with min z 40 give a checkpoint at x 2,
				// the box's floor y, and z 39.
				GameManager.instance.TutorialCheckpoint = new Vector3(Mathf.RoundToInt(bounds.center.x), bounds.min.y, (bounds.min.z - 1));
				DataManager.instance.SetTutorialScore(false);
			}
		}
		
		else if (other.gameObject.layer == _bossLayer)
		{
			if (action == TutorialAction.Jump)
			{
				BossController.Instance.Jump(1f, 1f);
			}
			else if (action == TutorialAction.Duck)
			{
				BossController.Instance.Duck();
			}
		}
	}
}
