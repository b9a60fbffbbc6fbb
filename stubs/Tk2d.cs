// Stand-in for 2D Toolkit: sprites that hold the name they show, and an animator whose every clip is a
// blank placeholder that plays once for a short fixed time, then raises AnimationCompleted. There is no art and no frame event.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;

	public void SetSprite(string name) { spriteName = name; }

	// The placeholder size of every sprite.
	public Bounds GetBounds() { return new Bounds(new Vector3(1f, 0.5f, 0f)); }
}

public class tk2dSpriteAnimationFrame
{
	public int eventInt;
}

public class tk2dSpriteAnimationClip
{
	public string name;
	public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[] { new tk2dSpriteAnimationFrame() };

	public tk2dSpriteAnimationClip() { }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public const float clipLength = 0.3f;

	[NonSerialized] public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	[NonSerialized] public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;
	[NonSerialized] tk2dSpriteAnimationClip _clip;
	[NonSerialized] float _time;
	[NonSerialized] bool _playing;

	public tk2dSpriteAnimationClip CurrentClip { get { return _clip; } }

	public void Play(string name)
	{
		_clip = new tk2dSpriteAnimationClip { name = name };
		PlayFromFrame(0);
	}

	public void PlayFromFrame(int frame)
	{
		if (_clip == null) _clip = new tk2dSpriteAnimationClip();
		_time = 0f;
		_playing = true;
	}

	public void Stop() { _playing = false; }

	void Update()
	{
		if (!_playing) return;
		_time += Time.deltaTime;
		if (_time >= clipLength)
		{
			_playing = false;
			if (AnimationCompleted != null) AnimationCompleted(this, _clip);
		}
	}
}
