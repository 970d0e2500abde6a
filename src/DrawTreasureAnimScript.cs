/*
 * Spawns the treasure-draw animation prefab under this object and moves it to the local position
 * stored at the given index.
 */
using UnityEngine;
using zillionaire.uicommon;

public class DrawTreasureAnimScript : MonoBehaviour {

    public GameObject drawTreasureAnim;

    public Vector3[] pos;

	public void DrawTreasureAnim(int idx)
    {
        GameObject go = UICommon.CreatePrefabOri(transform, drawTreasureAnim, "drawTreasureAnim");
        go.transform.localPosition = pos[idx];
    }
}
