// Stand-in for 2D Toolkit's sprite animation (tk2dSpriteAnimator, tk2dSpriteAnimation, tk2dSpriteAnimationClip, tk2dSpriteAnimationFrame): a clip runs its frames on Time.deltaTime, then ends and calls AnimationCompleted.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteAnimationFrame
{
}

public class tk2dSpriteAnimationClip
{
	public string name;
	public float fps = 30f;
	public tk2dSpriteAnimationFrame[] frames;
}

public class tk2dSpriteAnimation
{
	// A blank clip, as the art is missing: a few frames at tk2d's default rate.
	const int BlankClipFrames = 6;

	readonly List<tk2dSpriteAnimationClip> clips = new List<tk2dSpriteAnimationClip>();

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		foreach (tk2dSpriteAnimationClip c in clips)
			if (c.name == name) return c;
		tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
		clip.name = name;
		clip.frames = new tk2dSpriteAnimationFrame[BlankClipFrames];
		for (int i = 0; i < clip.frames.Length; ++i) clip.frames[i] = new tk2dSpriteAnimationFrame();
		clips.Add(clip);
		return clip;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	tk2dSpriteAnimation library;
	tk2dSpriteAnimationClip currentClip;
	float clipTime;
	bool playing;

	public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;

	public tk2dSpriteAnimation Library
	{
		get
		{
			if (library == null) library = new tk2dSpriteAnimation();
			return library;
		}
	}

	// The sprite the animator drives, on the same object (on a blank placeholder, a blank sprite).
	public tk2dBaseSprite Sprite
	{
		get
		{
			tk2dBaseSprite sprite = GetComponent<tk2dBaseSprite>();
			return sprite != null ? sprite : GetComponent<tk2dSprite>();
		}
	}

	tk2dSpriteAnimationClip DefaultClip
	{
		get { return Library.GetClipByName("default"); }
	}

	public void Play()
	{
		if (currentClip == null) currentClip = DefaultClip;
		PlayFrom(currentClip, 0f);
	}

	public void Play(string name)
	{
		PlayFrom(Library.GetClipByName(name), 0f);
	}

	public void PlayFromFrame(int frame)
	{
		if (currentClip == null) currentClip = DefaultClip;
		PlayFrom(currentClip, frame);
	}

	public void StopAndResetFrame()
	{
		playing = false;
		clipTime = 0f;
	}

	void PlayFrom(tk2dSpriteAnimationClip clip, float startFrame)
	{
		currentClip = clip;
		clipTime = startFrame;
		playing = true;
	}

	void Update()
	{
		if (!playing) return;
		clipTime += Time.deltaTime * currentClip.fps;
		if ((int)clipTime >= currentClip.frames.Length)
		{
			playing = false;
			clipTime = currentClip.frames.Length - 1;
			if (AnimationCompleted != null) AnimationCompleted(this, currentClip);
		}
	}
}
