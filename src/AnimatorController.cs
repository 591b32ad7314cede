/*
 * Forwards trigger names to the Animator on the same object, cached in Start.
 */
using UnityEngine;

public class AnimatorController : MonoBehaviour {

	private Animator _animation;

	private void Start () {
		_animation = gameObject.GetComponent<Animator>();
	}

	public void SetTrigger (string msg) {
		_animation.SetTrigger(msg);
	}

	private void Update () {

	}
}
