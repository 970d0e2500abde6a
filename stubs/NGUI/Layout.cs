// Stand-in for NGUI's UIGrid and UITable: Reposition lays the active children out in order of their names.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement
	{
		Horizontal,
		Vertical,
	}

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow = false;
	// Sort direction: names from the greatest down instead of from the least up.
	public bool max2Min = false;

	bool mStarted = false;

	void Start()
	{
		mStarted = true;
		Reposition();
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	public void Reposition()
	{
		if (!mStarted)
		{
			repositionNow = true;
			return;
		}
		int i = 0;
		foreach (Transform t in NGUITools.SortedChildren(transform, max2Min))
		{
			float depth = t.localPosition.z;
			t.localPosition = (arrangement == Arrangement.Horizontal) ?
				new Vector3(cellWidth * i, 0f, depth) :
				new Vector3(0f, -cellHeight * i, depth);
			++i;
		}
	}
}

public class UITable : MonoBehaviour
{
	public bool repositionNow = false;

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Rows have no size without the art: each child takes one unit, top down, in name order.
	public void Reposition()
	{
		int i = 0;
		foreach (Transform t in NGUITools.SortedChildren(transform, false))
		{
			t.localPosition = new Vector3(0f, -i, t.localPosition.z);
			++i;
		}
	}
}
