/*
 * Clears the Start bool on entry. Once the start animation is past its halfway point, it turns on
 * input and marks the start as finished. This happens only on an animator whose parent is named
 * "Player" and while the game is not paused.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class Start : StateMachineBehaviour
{
	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("Start", false);
    }

	public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (animator.IsInTransition(0) == true)
		{
			return;
		}

		Transform parent = animator.transform.parent;
		bool playerAncestor =
			parent != null
			? parent.name == "Player"
			: false;
		if (playerAncestor && !GameManager.instance.gamePaused)
        {
			// The modulo takes the position within the current loop: 1.6 gives 0.6, which passes,
			// so the flags are set again on each later frame.
			if (animator.GetCurrentAnimatorStateInfo(0).normalizedTime % 1 > 0.5f)
			{
				InputController.instance.enabled			= true;
				InputController.instance.enableControls		= true;
				PlayerController.instance.startAnimationFinished = true;
			}
		}
	}
}
