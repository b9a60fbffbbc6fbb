/*
 * Plays the "time_finish" animation on the attached tk2dSpriteAnimator and plays soundFinish on
 * frames tagged with event value 1 or 2, if sound is on in GameData. Start must run before
 * playFinishAni, since it fetches the animator and hooks the frame-event callback.
 */
using UnityEngine;

public class TimeFinishManager : MonoBehaviour
{
    //-------------------------------------------
    public tk2dSpriteAnimator anim;
    public AudioClip soundFinish;
    //-------------------------------------------

    void Start () {
        anim = GetComponent< tk2dSpriteAnimator >();
        
        //애니메이션 이벤트
        anim.AnimationEventTriggered = AniEventTrigger;
    }
    
    public void playFinishAni()
    {
        anim.Play("time_finish");
    }
    
    //애니메이션 이벤트
    private void AniEventTrigger(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip, int frameNum) {
        // eventInt is the value set on the clip frame that raised the event. Both tagged values
        // play the same clip, and any other value is ignored.
        if (clip.frames[frameNum].eventInt ==1) {
            if(Singleton<GameData>.Instance.Sound) {
              audio.PlayOneShot(soundFinish);   
            }
        } else if (clip.frames[frameNum].eventInt ==2) {
            if(Singleton<GameData>.Instance.Sound) {
              audio.PlayOneShot(soundFinish);   
            }
        }
    }
}
