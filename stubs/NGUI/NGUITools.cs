// Stand-in for NGUI's NGUITools: the helpers the game calls.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		T comp = go.GetComponent<T>();
		for (Transform t = go.transform.parent; t != null && comp == null; t = t.parent)
			comp = t.gameObject.GetComponent<T>();
		return comp;
	}

	// The active children, ordered by name (stable, so equal names keep their order).
	internal static List<Transform> SortedChildren(Transform parent, bool descending)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < parent.childCount; ++i)
		{
			Transform t = parent.GetChild(i);
			if (t.gameObject.activeSelf) list.Add(t);
		}
		return descending ?
			list.OrderByDescending(t => t.name, System.StringComparer.Ordinal).ToList() :
			list.OrderBy(t => t.name, System.StringComparer.Ordinal).ToList();
	}
}
