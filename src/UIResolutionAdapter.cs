/*
 * Fits an NGUI root and its child Container widget to the screen once on Awake, also in the
 * editor, and stores the chosen root height in the static FinalHeight.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIResolutionAdapter : MonoBehaviour {

	private UIRoot root;
	private UIWidget container;

	public static float FinalHeight = 0;

	void Awake()
	{
		FindComponent();
		CalculateResolution();
	}

	void Update()
	{
	}

	private void FindComponent()
	{
		Transform container = transform.Find("Container");
		LogModule.LogAssert (container != null, "Please Add UIWidget Under UIRoot!");

		root = GetComponent<UIRoot> ();
		this.container = container.GetComponent<UIWidget> ();
	}

	private void CalculateResolution()
	{
		if (root == null || container == null)
		{
			FindComponent();
		}

		float curResolution = (float)Screen.width/(float)Screen.height;
		root.scalingStyle = UIRoot.Scaling.FixedSize;
		// Below 1.5 aspect, height is halved or doubled toward 640: 1024x768 gives last 768 and
		// width 1024, while 1920x1080 takes the else branch with width (int)(640*1.77) = 1132.
		if(curResolution < 1.5f)
		{
			int temp = Screen.height;
			int last = Screen.height;
			while( temp > 640 )
			{
				last = temp;
				temp = temp / 2;
			}
			while( temp < 640 )
			{
				temp = temp * 2;
				last = temp;
			}

			container.width = (int)(last*curResolution);
			container.height = 640;
			root.manualHeight = last;
			FinalHeight = last;
		}
		else
		{
			container.height = 640;
			float newResolution = Mathf.Min(curResolution, 1.77f);
			container.width = (int)(640*newResolution);
			root.manualHeight = 640;
			FinalHeight = 640;
		}

	}
}
