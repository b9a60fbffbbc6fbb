using UnityEngine;


/// <summary>
/// Plays the selected pet's clips and keeps it on the character's position and facing.
/// </summary>
public class PetMove : MonoBehaviour {

	public tk2dSpriteAnimator anim;
	private int _aniIndex;
	
	// Use this for initialization
	void Start () {

		anim = GetComponent<tk2dSpriteAnimator>();
		_aniIndex = 1;

		if(Singleton<UserData>.Instance.selectedPetID != GameData.PET_ID.PET_EMPTY) {
			string strChar = Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniIdle;
			anim.Play(strChar);
		}
	}

	// 1초에 3번 정도 애니메이션 재생
	public void petAnimation(bool isWalking) {

		// 게임오버 상태일 경우 return
		if(Singleton<GameData>.Instance.Failed) return;

		if(Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY) return;

		// 펫 종류가 카멜레온인경우 따로 처리
		if(Singleton<GameData>.Instance.SelectPet == GameData.PET_ID.PET_CHAMELEON) {

			// 카멜레온 레벨에 따른 애니를 다르게
			int maxAni = 1;
			// Level sets how many chameleon clips cycle: 1 uses one, 2 uses three, 3 uses five,
			// and any other level, including 0, uses all seven.
			int lv = Singleton<UserData>.Instance.getPetLevel(GameData.PET_ID.PET_CHAMELEON);

			if(lv == 1) {
				maxAni = 1;
			} else if(lv == 2) {
				maxAni = 3;
			} else if(lv == 3) {
				maxAni = 5;
			} else {
				maxAni = 7;				// 7개 모두 사용 (최대 레벨)
			}

			// The name uses the index before it advances, so with maxAni 3 the clips go left1,
			// left2, left3, then back to left1.
			string str = "Pet_chameleon_left";
			str += _aniIndex;

			// 최대 애니 개수보다 작으면 증가, 최대일 경우 초기화
			if(_aniIndex < maxAni)
				_aniIndex++;
			else
				_aniIndex = 1;

			anim.Play(str);

		} else {

			if(isWalking) {
				anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniRight);
			} else {
				anim.Play(Singleton<GameData>.Instance.PetPath[Singleton<GameData>.Instance.SelectPet].aniLeft);
			}
		}
	}

	//////////////////////////////////////////////
	// CHARACTER 를 따라 따라다님.
	//////////////////////////////////////////////
	// 펫 이동 처리
	//////////////////////////////////////////////
	public void setPosition(Vector3 pos, bool isTurn) {
		
		if(Singleton<UserData>.Instance.selectedPetID == GameData.PET_ID.PET_EMPTY) return;

		// 캐릭터의 위치를 따라간다. (이동이 끝난 후 이동할 위치)
		this.transform.localPosition = pos;

		// 캐릭터의 방향이 바뀌었으면 펫의 방향도 전환.
		if(isTurn) {
			// Only the x sign flips; y and z are reset to 1 on every turn.
			this.transform.localScale = new Vector3(this.transform.localScale.x * -1, 1, 1);
		}
	}

}
