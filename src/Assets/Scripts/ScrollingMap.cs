/*
 * Background that shows the chosen map's sprite and follows a given point in x and y while keeping
 * its depth; Reset returns it to where Awake found it.
 */
using UnityEngine;

public class ScrollingMap : MonoBehaviour
{
	public float speed;
	private Vector3 _startPosition;

	void Awake()
	{
		_startPosition = transform.position;
	}

	void Start()
	{
		initScrollingMap(Singleton<GameData>.Instance.SelectMap);
	}

	// 맵 배경 설정
	public void initScrollingMap(GameData.MAP_ID mapID)
	{
		GetComponent<tk2dSprite>().SetSprite("bg_" + mapID.ToString().ToLower());
		Reset();
	}

	// 배경이 계단을 따라 올라간다
	public void MapScrollingUpdate(Vector3 position)
	{
		transform.position = new Vector3(position.x, position.y, transform.position.z);
	}

	public void Reset()
	{
		speed = 0F;
		transform.position = _startPosition;
	}
}
