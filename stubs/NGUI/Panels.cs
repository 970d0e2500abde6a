// Stand-in for NGUI's panels, root, camera and dragging parts (UIPanel, UIRoot, UICamera, UIDraggablePanel, UIDragPanelContents, UIDragCamera, UIDraggableCamera, SpringPanel, SpringPosition): settings as data, no input, no drawing.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	float mAlpha = 1f;

	public int depth;
	public Vector4 clipRange;

	public float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Mathf.Clamp01(value); }
	}
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
		FixedSizeOnMobiles,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;

	public int activeHeight
	{
		get { return scalingStyle == Scaling.PixelPerfect ? Screen.height : manualHeight; }
	}
}

public class UICamera : MonoBehaviour
{
}

public class UIDraggablePanel : MonoBehaviour
{
	public enum DragEffect
	{
		None,
		Momentum,
		MomentumAndSpring,
	}

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public UIScrollBar horizontalScrollBar;

	// Scrolling follows the content's bounds, which need the art; nothing has been scrolled.
	public void ResetPosition() { }

	// Stops a spring still moving the panel.
	public void ResetSpringPanel()
	{
		foreach (SpringPanel sp in GetComponents<SpringPanel>()) sp.enabled = false;
	}
}

public class UIDragPanelContents : MonoBehaviour
{
}

public class UIDraggableCamera : MonoBehaviour
{
}

public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;
}

public class SpringPanel : MonoBehaviour
{
}

public class SpringPosition : MonoBehaviour
{
}
