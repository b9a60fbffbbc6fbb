using UnityEngine;

public class UICoin : MonoBehaviour
{
	public UILabel coinLabel;
	
	// Use this for initialization
	void Start () {
		updateUI();
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
	
	/// <summary>
	/// Shows the current coin total. Callers must invoke this after changing coinCount.
	/// </summary>
	public void updateUI()
	{
		coinLabel.text = Singleton<UserData>.Instance.coinCount.ToString();
	}
}
