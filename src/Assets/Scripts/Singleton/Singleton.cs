/*
 * Per-type lazy instance: the first Instance call caches a scene component of T, or creates an
 * object carrying one.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	// 씬에 있는 인스턴스를 찾고, 없으면 GameObject를 만들어 붙인다.
	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));
				if (_instance == null)
				{
					GameObject obj = new GameObject(typeof(T).ToString());
					_instance = obj.AddComponent<T>();
				}
			}
			return _instance;
		}
	}
}
