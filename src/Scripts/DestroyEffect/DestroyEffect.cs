/*
 * Destroys its GameObject once the attached sprite animation finishes, through a completion
 * handler registered in Start.
 */
using UnityEngine;

public class DestroyEffect : MonoBehaviour {

	private tk2dSpriteAnimator anim;

	// Use this for initialization
	void Start () {
		anim = this.GetComponent<tk2dSpriteAnimator>();
		anim.AnimationCompleted = AnimationCompleted;
	}
	
	private void AnimationCompleted(tk2dSpriteAnimator sprtie,tk2dSpriteAnimationClip clip){
		Object.Destroy(gameObject);
	}
}
