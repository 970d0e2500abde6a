// Stand-in for NGUI's controls (UIButton, UIImageButton, UIButtonMessage, UIInput, UISlider, UIToggle, UIPopupList, UIScrollBar, UIPlaySound): state as data, an OnClick message acting on it.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public Color defaultColor = Color.white;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	// As in NGUI the collider carries the state; a button without one (the stand-in's scenes
	// give few colliders) goes by its own enabled flag.
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = collider;
			return col == null || col.enabled;
		}
		set
		{
			Collider col = collider;
			if (col != null) col.enabled = value;
			else enabled = value;
			UpdateColor(value, false);
		}
	}

	// Colour changes have nothing to show.
	public void UpdateColor(bool shouldBeEnabled, bool immediate) { }

	void OnClick()
	{
		if (isEnabled) EventDelegate.Execute(onClick);
	}
}

public class UIImageButton : MonoBehaviour
{
	public delegate void KeyUpDelegate();

	UISprite mTarget;

	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
	public KeyUpDelegate keyUpDele;

	// The sprite showing the state: as in NGUI, the first one in the button's hierarchy unless set.
	public UISprite target
	{
		get
		{
			if (mTarget == null) mTarget = GetComponentInChildren<UISprite>() ?? GetComponent<UISprite>();
			return mTarget;
		}
		set { mTarget = value; }
	}

	public bool isEnabled
	{
		get
		{
			Collider col = collider;
			return col == null ? enabled : col.enabled;
		}
		set
		{
			Collider col = collider;
			if (col != null) col.enabled = value;
			else enabled = value;
			UpdateImage();
		}
	}

	void UpdateImage()
	{
		if (target != null)
		{
			target.spriteName = isEnabled ? normalSprite : disabledSprite;
			target.MakePixelPerfect();
		}
	}

	void OnPress(bool pressed)
	{
		if (isEnabled && target != null)
		{
			target.spriteName = pressed ? pressedSprite : normalSprite;
			target.MakePixelPerfect();
		}
		if (!pressed && keyUpDele != null) keyUpDele();
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
	}

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick()
	{
		if (enabled && trigger == Trigger.OnClick) Send();
	}

	void OnPress(bool isPressed)
	{
		if (enabled && ((isPressed && trigger == Trigger.OnPress) || (!isPressed && trigger == Trigger.OnRelease))) Send();
	}

	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;
		target.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIInput : MonoBehaviour
{
	UILabel mLabel;
	string mValue = "";
	string mDefaultText;

	// The label showing the text: the first one in the input's hierarchy unless set.
	public UILabel label
	{
		get
		{
			if (mLabel == null) mLabel = GetComponentInChildren<UILabel>() ?? GetComponent<UILabel>();
			return mLabel;
		}
		set { mLabel = value; }
	}

	// The label shows the typed text, or the default text while nothing is typed.
	public string value
	{
		get { return mValue; }
		set
		{
			Init();
			mValue = value ?? "";
			UpdateLabel();
		}
	}

	public string defaultText
	{
		get { Init(); return mDefaultText; }
		set
		{
			mDefaultText = value;
			UpdateLabel();
		}
	}

	void Start()
	{
		Init();
	}

	void Init()
	{
		if (mDefaultText == null) mDefaultText = label != null ? label.text : "";
	}

	void UpdateLabel()
	{
		if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
	}
}

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}
}

public class UIToggle : MonoBehaviour
{
	public bool value;

	void OnClick()
	{
		if (enabled) value = !value;
	}
}

public class UIPopupList : MonoBehaviour
{
	public string value;
}

public class UIScrollBar : MonoBehaviour
{
	public float barSize = 1f;
}

public class UIPlaySound : MonoBehaviour
{
	public static bool isPlaySound = true;
}
