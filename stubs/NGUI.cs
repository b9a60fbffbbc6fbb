// Stand-in for NGUI: widgets and tweens that hold their state; nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UISprite : UIWidget
{
	public string spriteName;
	float _fillAmount = 1f;

	// NGUI keeps the fill between 0 and 1.
	public float fillAmount
	{
		get { return _fillAmount; }
		set { _fillAmount = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}

public class UILabel : UIWidget
{
	public string text = string.Empty;
	public Color color = Color.white;
}

public class UICamera : MonoBehaviour
{
	public bool useTouch = true;
	public bool allowMultiTouch;
}

public class UITweener : MonoBehaviour
{
	public void ResetToBeginning() { }
	public void PlayForward() { enabled = true; }
}

public class TweenColor : UITweener
{
}

public class TweenAlpha : UITweener
{
}

public class TweenScale : UITweener
{
}
