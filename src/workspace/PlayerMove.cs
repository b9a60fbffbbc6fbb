/*
 * Moves the player character up the stairs and handles the end of a run. CharacterUp (step
 * straight) and CharacterTurn (turn and step) either move the character, spawn a one-off step
 * effect and switch between the left and right walk clips, or mark the run as failed and play a
 * drop. State is shared through the GameData singleton: once Failed is set, every later step call
 * returns at once, and one of three coroutines switches the UI to the game-over scene after a
 * short delay. Start must run first, because it finds the camera, clones the speed effect and
 * hooks up the animator callbacks.
 */
using UnityEngine;
using System.Collections;

public class PlayerMove : MonoBehaviour 
{
	public tk2dSpriteAnimator anim;
	public tk2dSpriteAnimator animEffectSpeed;
	private float fGuage;

	public bool walking;
	/// <summary>
	/// Shared timer for all three coroutines below; each one sets it back to 0 when it finishes.
	/// </summary>
	private float fTime;
	public GameObject TargetCam;

	public AudioClip PointSound;
	public AudioClip DropSound;
	public GameObject SpeedEffect;
	public GameObject MoveEffect;
	public GameObject TrunEffect;

	public bool bFullGuage;
	public bool bDrop;


	/// <summary>
	/// Runs after a missed step. On every fixed update it moves the character down through
	/// FaileAction while bDrop is set. Once fTime reaches 1.8 seconds it stops play and asks for
	/// the game-over UI.
	/// </summary>
	IEnumerator IE_PlayerAni(float WaitTime)
	{
		WaitTime = 1.8f;
		while(true)
		{
			if(fTime >= WaitTime)
			{
				Singleton<GameData>.Instance.GamePlay = false;
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_OVER;
				fTime = 0;
				break;
			}
			
			FaileAction();
			
			fTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// Same as the missed-step sequence, but it runs after the gauge empties and waits only 1
	/// second before showing game over.
	/// </summary>
	IEnumerator IE_PlayerAniDropGuage(float WaitTime)
	{
		WaitTime = 1;
		while(true)
		{
			if(fTime >= WaitTime)
			{
				Singleton<GameData>.Instance.GamePlay = false;
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_OVER;
				fTime = 0;
				break;
			}
			
			FaileAction();
			
			fTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}

	/// <summary>
	/// Ends a finished time-attack run after 1.6 seconds without moving the character, so the
	/// finish animation can play before game over.
	/// </summary>
	IEnumerator IE_PlayerTimeFinish(float WaitTime) {

		WaitTime = 1.6f;
		while(true)
		{
			if(fTime >= WaitTime)
			{
				Singleton<GameData>.Instance.GamePlay = false;
				Singleton<GameData>.Instance.ChangeUI = true;
				Singleton<GameData>.Instance.UIScene = GameData.UI_SCENE.UI_OVER;
				fTime = 0;
				break;
			}
			fTime += Time.deltaTime;
			yield return new WaitForFixedUpdate();
		}
	}
	
	/// <summary>
	/// The camera starts 2.5 units above the player and 10 units toward the viewer. SpeedEffect is
	/// replaced by its own clone, parented just below the player and hidden. From then on, every
	/// use of SpeedEffect refers to that clone.
	/// </summary>
	void Start () 
	{
		Debug.Log("Character Start!!");
		bFullGuage = false;
		fGuage = 0;
		bDrop = false;
		walking = false;
		anim = GetComponent<tk2dSpriteAnimator>();
		Singleton<GameData>.Instance.isMiss = false;
		TargetCam = GameObject.Find("tk2dCamera");
		TargetCam.transform.position = transform.position + new Vector3(0,2.5f,-10);
		SpeedEffect = Instantiate(SpeedEffect) as GameObject;
		SpeedEffect.transform.parent = transform;
		SpeedEffect.transform.localPosition = new Vector3(0,-0.1f,0);
		SpeedEffect.transform.renderer.enabled = false;
		animEffectSpeed = SpeedEffect.GetComponent<tk2dSpriteAnimator>();
		animEffectSpeed.AnimationCompleted = AnimationCompleted;
		anim.AnimationCompleted = AnimationMoveCompleted;
		anim.AnimationEventTriggered = AniEventTrigger;
		anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniIdle);
	}

	/// <summary>
	/// Shows or hides all three effect objects at once, as referenced by their fields.
	/// </summary>
	public void setActiveEffect(bool isActive) {
		SpeedEffect.transform.renderer.enabled = isActive;
		MoveEffect.transform.renderer.enabled = isActive;
		TrunEffect.transform.renderer.enabled = isActive;
	}

	/// <summary>
	/// While isMiss is true, AniEventTrigger ignores the drop event, so a drop frame does not start
	/// a fall.
	/// </summary>
	void _startMissPlay() {
		Singleton<GameData>.Instance.isMiss = true;
	}

	void _stopMissPlay() {
		Singleton<GameData>.Instance.isMiss = false;
	}
	
	/// <summary>
	/// Moves the character down 30 world units per second once bDrop is set, for example 0.6 units
	/// for a 0.02 second frame.
	/// </summary>
	void FaileAction()
	{
		if(bDrop)
		{
			transform.Translate(new Vector3(0,-30 * Time.deltaTime,0),Space.World);
		}
	}
	
	/// <summary>
	/// The camera follows 3.1 units above the player here, which is higher than at Start. walking
	/// flips on every call, so the steps alternate between the left and right clips.
	/// </summary>
	void CharacterMove()
	{
		if(Singleton<GameData>.Instance.Failed)	return;
		TargetCam.transform.position = transform.position + new Vector3(0,3.1f,-10);
		if(walking)
		{
			walking = false;
			anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniLeft);
		}
		else
		{
			walking = true;
			anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniRight);
		}
	}
	
	/// <summary>
	/// The clone's clip has finished, so it is stopped and hidden again. The speed effect therefore
	/// shows once for each charged step.
	/// </summary>
	void AnimationCompleted(tk2dSpriteAnimator sprtie,tk2dSpriteAnimationClip clip)
	{
		animEffectSpeed.Stop();
		SpeedEffect.transform.renderer.enabled = false;
	}

	void AnimationMoveCompleted(tk2dSpriteAnimator sprtie,tk2dSpriteAnimationClip clip)
	{
	}
	
	/// <summary>
	/// Frame event value 1 plays the AudioSource's own clip as a step sound when sound is on. Value
	/// 2 starts the fall and plays DropSound, unless isMiss is set.
	/// </summary>
	void AniEventTrigger(tk2dSpriteAnimator sprite,tk2dSpriteAnimationClip clip,int frameNum)
	{
		if(clip.frames[frameNum].eventInt == 1)
		{
			if(Singleton<GameData>.Instance.Sound == true)
			{
				audio.Play();
			}
		}
		//미스 나면 떨어짐
		if(clip.frames[frameNum].eventInt == 2 && !Singleton<GameData>.Instance.isMiss)
		{
			bDrop = true;
			if(Singleton<GameData>.Instance.Sound == true)
			{
				audio.PlayOneShot(DropSound);
			}
		}
	}

	//0.00 ~ 1.00
	public void GetGuage(float guage)
	{
		// The stored gauge is later compared with 0.85 to pick the gold effect. A value of 0 or
		// below ends the run at once, plays the drop sprite and starts the 1-second game-over
		// countdown.
		fGuage = guage;
		if(fGuage <= 0)
		{
			Singleton<GameData>.Instance.Failed = true;
			anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].sprDrop);
			StartCoroutine(IE_PlayerAniDropGuage(2f));
		}
	}
	

	/// <summary>
	/// Picks the turn clip for the selected character, falling back to effect_full_turn for any
	/// other id. It plays that clip on the spawned effect and restarts the speed effect from frame
	/// 0.
	/// </summary>
	private void runCharacterTurnEffect(GameObject turnEffect) {
		bFullGuage = true;

		string str = string.Empty;

		switch (Singleton<GameData>.Instance.SelectCharacter) {

		case GameData.CHAR_ID.CHAR_SKELETON:		str = "effect_skeleton_turn";
			break;
		case GameData.CHAR_ID.CHAR_BUNNY:			str = "effect_bunny_turn";
			break;
		case GameData.CHAR_ID.CHAR_BALLERINA:		str = "effect_ballerina_turn";
			break;
		case GameData.CHAR_ID.CHAR_KUNGFU:			str = "effect_kungfu_turn";
			break;
		case GameData.CHAR_ID.CHAR_PRINCESS:		str = "effect_princess_turn";
			break;
		case GameData.CHAR_ID.CHAR_HUNTER:			str = "effect_hunter_turn";
			break;
		case GameData.CHAR_ID.CHAR_CYBORG:			str = "effect_cyborg_turn";
			break;
		case GameData.CHAR_ID.CHAR_WITCH:			str = "effect_witch_turn";
			break;
		case GameData.CHAR_ID.CHAR_WOLFGIRL:		str = "effect_wolfgirl_turn";
			break;
		case GameData.CHAR_ID.CHAR_KNIGHT:			str = "effect_knight_turn";
			break;
		case GameData.CHAR_ID.CHAR_ALIEN:			str = "effect_alien_turn";
			break;
		case GameData.CHAR_ID.CHAR_TROUBADO:		str = "effect_troubado_turn";
			break;

		default:	str = "effect_full_turn";
			break;
		}

		SpeedEffect.transform.renderer.enabled = true;
		turnEffect.transform.GetComponent<tk2dSpriteAnimator>().Play(str);
		SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);
		
	}

	/// <summary>
	/// Works like the turn version, but picks the per-character move clip, falling back to
	/// effect_full_move.
	/// </summary>
	public void runCharacterUpEffect(GameObject moveEffect) {

		string str = string.Empty;

		switch (Singleton<GameData>.Instance.SelectCharacter) {
			
			case GameData.CHAR_ID.CHAR_SKELETON:	str = "effect_skeleton_move";
				break;
			case GameData.CHAR_ID.CHAR_BUNNY:	str = "effect_bunny_move";
				break;
			case GameData.CHAR_ID.CHAR_BALLERINA:	str = "effect_ballerina_move";
				break;
			case GameData.CHAR_ID.CHAR_KUNGFU:	str = "effect_kungfu_move";			
				break;
			case GameData.CHAR_ID.CHAR_PRINCESS:	str = "effect_princess_move";
				break;
			case GameData.CHAR_ID.CHAR_HUNTER:	str = "effect_hunter_move";
				break;
			case GameData.CHAR_ID.CHAR_CYBORG:	str = "effect_cyborg_move";
				break;
			case GameData.CHAR_ID.CHAR_WITCH:	str = "effect_witch_move";
				break;
			case GameData.CHAR_ID.CHAR_WOLFGIRL:	str = "effect_wolfgirl_move";
				break;
			case GameData.CHAR_ID.CHAR_KNIGHT:	str = "effect_knight_move";
				break;
			case GameData.CHAR_ID.CHAR_ALIEN:	str = "effect_alien_move";
				break;
			case GameData.CHAR_ID.CHAR_TROUBADO:		str = "effect_troubado_move";
				break;
				
			default:	str = "effect_full_move";
				break;
		}

		bFullGuage = true;
		SpeedEffect.transform.renderer.enabled = true;
		moveEffect.transform.GetComponent<tk2dSpriteAnimator>().Play(str);
		SpeedEffect.GetComponent<tk2dSpriteAnimator>().PlayFromFrame(0);

	}

	/// <summary>
	/// With isTurn true this is a good turn. Outside time attack, a gauge of 0.9 gives the gold
	/// effect and 0.8 gives plain effect_turn. In time attack, the gold effect needs timeModeDelay
	/// of 0.15 or less, and the delay is reset to 0 on each good turn.
	/// </summary>
	public void CharacterTurn(Vector3 vPos, bool isTurn)
	{
		if(Singleton<GameData>.Instance.Failed)	return;

		if(isTurn)
		{
			transform.position = vPos;
			transform.localScale = new Vector3(transform.localScale.x * -1,1,1);

			GameObject go = Instantiate(TrunEffect) as GameObject;

			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {

				// 일정 시간 이하인 경우 골드 차징 이펙트 재생
				if(Singleton<GameData>.Instance.timeModeDelay <= 0.15f) {
					runCharacterTurnEffect(go);

				} else {
					bFullGuage = false;
					go.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_turn");
				}

				Singleton<GameData>.Instance.timeModeDelay = 0;

			} else {
				if(fGuage >= 0.85) {
					runCharacterTurnEffect(go);
				} else {
					bFullGuage = false;
					go.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_turn");
				}
			}
		
			// The effect sits 1.1 units ahead in the facing direction (the sign of lossyScale.x)
			// and 0.9 units up, and faces opposite to the character.
			go.transform.position = transform.position + new Vector3(1.1f * transform.lossyScale.x,0.9f,0);
			go.transform.localScale = transform.localScale;
			go.transform.localScale = new Vector3(go.transform.localScale.x * -1, 1, 1);
			CharacterMove();
		}
		
		else
		{
			//진동
			if(Singleton<GameData>.Instance.Vibration == true)
			{
				Handheld.Vibrate();
			}

			// With isTurn false the step is a miss. The character still flips, the run is failed,
			// the stair count is taken back by one, the drop clip plays with the 1.8-second
			// countdown, and background scrolling stops.
			transform.localScale = new Vector3(transform.localScale.x * -1,1,1);
			Singleton<GameData>.Instance.Failed = true;
	
			Singleton<GameData>.Instance.StaircaseCount--;
			Singleton<GameData>.Instance.timeModeCount++;	// 타임어택 카운트 추가
			anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniDrop);	
			StartCoroutine(IE_PlayerAni(2f));
			GameObject.Find("Background").GetComponent<ScrollingMap>().speed = 0;
		}

		// 타임어택 처리
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK 
			&& Singleton<GameData>.Instance.Failed == false 
			&& Singleton<GameData>.Instance.timeModeCount == 0) {
			
			// Reached only in time attack after a good step while timeModeCount is 0. Failed is
			// set so that no further input moves the player, then the time result and finish
			// animation are shown before the 1.6-second countdown.
			Singleton<GameData>.Instance.Failed = true;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateTimeMode();

			// 타임어택 시간 결과 표시
			Singleton<GameData>.Instance.timeFinishObject.GetComponent<TimeFinishManager>().playFinishAni();
			StartCoroutine(IE_PlayerTimeFinish(2f));
		}
	}


	
	/// <summary>
	/// The mirror of CharacterTurn: isTurn false is the good straight step, and true is the miss. A
	/// miss here does not flip the character.
	/// </summary>
	public void CharacterUp(Vector3 vPos, bool isTurn)
	{
		if(Singleton<GameData>.Instance.Failed)	return;

		if(!isTurn)
		{
			transform.position = vPos;

			GameObject go = Instantiate(MoveEffect) as GameObject;

			if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK) {
				
				// 일정 시간 이하인 경우 골드 차징 이펙트 재생
				if(Singleton<GameData>.Instance.timeModeDelay <= 0.15f) {
					runCharacterUpEffect(go);
					
				} else {
					bFullGuage = false;
					go.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_move");
				}

				Singleton<GameData>.Instance.timeModeDelay = 0;
				
			} else {
				if(fGuage >= 0.85) {
					runCharacterUpEffect(go);
				} else {
					bFullGuage = false;
					go.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_move");
				}
			}

			// The move effect sits 1.7 units ahead and 0.4 units up, and faces the same way as the
			// character.
			go.transform.position = transform.position + new Vector3(1.7f * transform.lossyScale.x,0.4f,0);
			go.transform.localScale = transform.localScale;

			CharacterMove();
		}
		else
		{
			//진동
			if(Singleton<GameData>.Instance.Vibration == true)
			{
				Handheld.Vibrate();
			}

			// Miss while climbing: vibrate if enabled, fail the run, adjust the counters, play the
			// drop clip and stop the background, as on a missed turn.
			Singleton<GameData>.Instance.Failed = true;
	
			Singleton<GameData>.Instance.StaircaseCount--;
			Singleton<GameData>.Instance.timeModeCount++;	// 타임어택 카운트 추가
			anim.Play(Singleton<GameData>.Instance.CharacterPath[Singleton<GameData>.Instance.SelectCharacter].aniDrop);	
			StartCoroutine(IE_PlayerAni(2f));
			GameObject.Find("Background").GetComponent<ScrollingMap>().speed = 0;
		}

		// 타임어택 처리
		if(Singleton<GameData>.Instance.SelectMode == GameData.MODE_ID.TIME_ATTACK 
		   && Singleton<GameData>.Instance.Failed == false 
		   && Singleton<GameData>.Instance.timeModeCount == 0) {

			// Same time-attack finish as at the end of CharacterTurn, run after a good straight
			// step.
			Singleton<GameData>.Instance.Failed = true;
			Singleton<GameData>.Instance.GameMgr.GetComponent<GameMgr>().updateTimeMode();

			// 타임어택 시간 결과 표시
			Singleton<GameData>.Instance.timeFinishObject.GetComponent<TimeFinishManager>().playFinishAni();
			StartCoroutine(IE_PlayerTimeFinish(2f));
		}
	}
}
