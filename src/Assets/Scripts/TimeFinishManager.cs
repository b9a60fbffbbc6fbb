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
    private void AniEventTrigger(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2, int arg3) {
        if (arg2.frames[arg3].eventInt ==1) {
            if(Singleton<GameData>.Instance.Sound) {
              audio.PlayOneShot(soundFinish);   
            }
        } else if (arg2.frames[arg3].eventInt ==2) {
            if(Singleton<GameData>.Instance.Sound) {
              audio.PlayOneShot(soundFinish);   
            }
        }
    }
}
