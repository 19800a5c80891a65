/*
 * On entering the state, resets the Action integer to 0, clearing the value that led here.
 */
using UnityEngine;
using InfiniteRunner.Game;
using InfiniteRunner.Player;

public class ResetAction : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger("Action", 0);
    }

}
