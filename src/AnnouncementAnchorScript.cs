/*
 * Draws the anchors in the editor as a closed red outline: each point joins the next, and the last
 * joins back to the first.
 */
using UnityEngine;

public class AnnouncementAnchorScript : MonoBehaviour {

	public Transform[] anchors;

	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		for(int i = 0; i < anchors.Length; ++i)
		{
			if (i + 1 < anchors.Length)
			{
				Gizmos.DrawLine(anchors[i].position, anchors[i+1].position);
			}
			else if (i + 1 == anchors.Length)
			{
				Gizmos.DrawLine(anchors[i].position, anchors[0].position);
			}

		}
	}
}
