/*
 * Plays a pickup sound and animation on this object, then deactivates it when that animation
 * completes.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour {

	private tk2dSpriteAnimator anim;
	public AudioClip getSound;
	public string getAniName;

	// Use this for initialization
	void Start () {
		anim = this.GetComponent<tk2dSpriteAnimator>();
	}
	public void getAnimation(){
		if(Singleton<GameData>.Instance.Sound)
			audio.PlayOneShot(getSound);
		anim.Play (getAniName);
		anim.AnimationCompleted = completeGetAnimation;
	}
	
	private void completeGetAnimation(tk2dSpriteAnimator sprite ,tk2dSpriteAnimationClip clip){
		gameObject.SetActive (false);
		// Clearing the handler stops it from hiding the object again after a later, unrelated clip
		// finishes.
		anim.AnimationCompleted = null;
	}
}
