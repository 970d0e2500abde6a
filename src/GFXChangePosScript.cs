/*
 * After startDelay seconds, instantiates every gfxList prefab under this transform and tweens each
 * copy from its start to its to position. Each copy's DestroyObj, if it has one, gets the entry's
 * destroyDelay. The entries' delay and duration are not read here.
 */
using System.Collections.Generic;
using UnityEngine;
using zillionaire.uicommon;

[System.Serializable]
public class gfxInfo
{
    public Vector3 start;
    public Vector3 to;
    public GameObject gfxGO;
    public float delay;
    public float duration;
    public float destroyDelay;
    public int idx;
};

public class GFXChangePosScript : MonoBehaviour {

    public List<gfxInfo> gfxList;
    public float startDelay;
    private List<GameObject> gfxOperate;
    private int index;

	public GFXChangePosScript() {
    }

	// Use this for initialization
	void Start () {
        Invoke("StartAnim", startDelay);
	}
	
	void StartAnim ()
	{
        index = 0;
		for (int i=0; i<gfxList.Count; ++i) {
            var gfx = UICommon.CreatePrefabOri(transform, gfxList[i].gfxGO, "gfxGO");
            DestroyObj destObj = gfx.GetComponent<DestroyObj> ();
            if(destObj!=null) {
                destObj.inactiveTime = gfxList[i].destroyDelay;
            }

            // The copy's position tween is switched off through UICommon before its position and
            // endpoints are written and switched on afterwards, so it runs between this entry's
            // start and to. Every prefab must carry a TweenPosition, or the next lines throw.
            UICommon.DisableTween(gfx, TweenType.Position);
            gfx.transform.localScale = Vector3.one;
            gfx.transform.localPosition = gfxList[i].start;
            gfx.GetComponent<TweenPosition>().from = gfxList[i].start;
            gfx.GetComponent<TweenPosition>().to = gfxList[i].to;
            UICommon.SetTween(gfx, TweenType.Position);
		}
	}
}
