/*
 * Plays the elevator entry animation and calls back the caller when it ends. inAction starts
 * "item_elevator_in" and registers completeInAnimation. That handler unhooks itself before
 * invoking the stored delegate, so later clips on this animator do not repeat the call. Start must
 * have run first to fetch the animator.
 */
using UnityEngine;

public class UIElevator : MonoBehaviour
{
	public delegate void InActionDelegate();

	//-------------------------------------------
    private tk2dSpriteAnimator anim;
	private InActionDelegate _inActionDelegate;
    //-------------------------------------------
    public AudioClip soundIn;
    public AudioClip soundOut;
	public AudioClip soundStop;
    //-------------------------------------------
	// Use this for initialization
	void Start ()
    {
		anim = GetComponent< tk2dSpriteAnimator >();
	}
    
	public void inAction(InActionDelegate actionDelegate)
	{
		anim.Play("item_elevator_in");
        _inActionDelegate = actionDelegate;
		
		// The completion hook is set after Play, and it fires once the clip finishes.
		anim.AnimationCompleted = completeInAnimation;
	}

	void completeInAnimation(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) 
	{
		// Unhooking first keeps other clips' completions from calling the delegate again.
		anim.AnimationCompleted = null;
		
		_inActionDelegate();
	}
    
    public void openDoor()
    {
    }
    
    public void closeDoor()
    {
    }
    
    public void outAction()
	{
	}
	
}
