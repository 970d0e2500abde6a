// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenPosition, TweenScale, TweenRotation, TweenColor): run over frames on Time.deltaTime, set the value, call onFinished at the end.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	// Shapes the factor; none means linear.
	public AnimationCurve animationCurve;
	public float delay = 0f;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	bool mStarted = false;
	float mStartTime = 0f;
	float mDuration = 0f;
	float mAmountPerDelta = 1000f;
	float mFactor = 0f;

	float amountPerDelta
	{
		get
		{
			if (mDuration != duration)
			{
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs((duration > 0f) ? 1f / duration : 1000f) * Mathf.Sign(mAmountPerDelta);
			}
			return mAmountPerDelta;
		}
	}

	protected void Start()
	{
		Update();
	}

	protected void Update()
	{
		// This stub always advances on scaled game time. NGUI's UITweener has an ignoreTimeScale
		// flag, on by default, under which it advances on real time instead.
		float delta = Time.deltaTime;
		float time = Time.time;

		if (!mStarted)
		{
			mStarted = true;
			mStartTime = time + delay;
		}
		if (time < mStartTime) return;

		mFactor += amountPerDelta * delta;

		// This stub has no style setting, so every run finishes once the factor passes a bound.
		// NGUI's UITweener also offers Loop and PingPong styles, which wrap or reverse the factor
		// instead of finishing.
		if (duration == 0f || mFactor > 1f || mFactor < 0f)
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			EventDelegate.Execute(onFinished);
			// The callbacks may have started it again.
			if (duration == 0f || (mFactor == 1f && mAmountPerDelta > 0f) || (mFactor == 0f && mAmountPerDelta < 0f))
				enabled = false;
		}
		else Sample(mFactor, false);
	}

	protected void OnDisable()
	{
		mStarted = false;
	}

	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (animationCurve != null) val = animationCurve.Evaluate(val);
		OnUpdate(val, isFinished);
	}

	public void Play()
	{
		Play(true);
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
		Update();
	}

	// Back to the start of the current direction.
	public void Reset()
	{
		mStarted = false;
		mFactor = (amountPerDelta < 0f) ? 1f : 0f;
		Sample(mFactor, false);
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.animationCurve = null;
		comp.Restart(duration);
		return comp;
	}

	// Forward from the start over the given duration.
	protected void Restart(float duration)
	{
		mStarted = false;
		this.duration = duration;
		mFactor = 0f;
		mAmountPerDelta = Mathf.Abs(amountPerDelta);
		enabled = true;
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	bool mCached;
	UIWidget mWidget;
	UIPanel mPanel;
	float mAlpha = 1f;

	void Cache()
	{
		mCached = true;
		UIPanel[] panels = GetComponents<UIPanel>();
		if (panels.Length > 0) { mPanel = panels[0]; return; }
		UIWidget[] widgets = GetComponents<UIWidget>();
		mWidget = widgets.Length > 0 ? widgets[0] : GetComponentInChildren<UIWidget>();
	}

	// The alpha of the panel or widget the tween drives.
	public float alpha
	{
		get
		{
			if (!mCached) Cache();
			if (mWidget != null) return mWidget.alpha;
			if (mPanel != null) return mPanel.alpha;
			return mAlpha;
		}
		set
		{
			if (!mCached) Cache();
			if (mWidget != null) mWidget.alpha = value;
			else if (mPanel != null) mPanel.alpha = value;
			else mAlpha = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		alpha = from * (1f - factor) + to * factor;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = UITweener.Begin<TweenAlpha>(go, duration);
		comp.from = comp.alpha;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}

	public void Begin(float from, float to, float duration)
	{
		this.from = from;
		this.to = to;
		Restart(duration);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localPosition = from * (1f - factor) + to * factor;
	}

	public void Begin(Vector3 from, Vector3 to, float duration)
	{
		this.from = from;
		this.to = to;
		Restart(duration);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localScale = from * (1f - factor) + to * factor;
	}

	public void Begin(Vector3 from, Vector3 to, float duration)
	{
		this.from = from;
		this.to = to;
		Restart(duration);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		transform.localRotation = Quaternion.Euler(from * (1f - factor) + to * factor);
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		UIWidget[] widgets = GetComponents<UIWidget>();
		if (widgets.Length > 0) widgets[0].color = from * (1f - factor) + to * factor;
	}
}
