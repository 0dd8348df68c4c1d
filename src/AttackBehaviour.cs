/*
 * When an animator leaves a state that uses this behaviour, the exit callback passes control to
 * the MyBehaviour component on the same GameObject, which raises its scene event.
 */
using UnityEngine;

public class AttackBehaviour : StateMachineBehaviour {

    private bool once;

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        once = false;
    }

    // OnStateExit is called when a transition ends and the state machine finishes evaluating this state
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        Debug.Log("Robin");
        // The animated GameObject must carry a MyBehaviour component for this call to reach the
        // event.
        animator.gameObject.GetComponent<MyBehaviour>().CallFromAnimation();
    }
}
