/*
 * Spawns each childGFXList prefab as a child of this object once its delay has elapsed since the
 * last Play, placing it at its offset and facing along its rotation vector. playedGFXList records
 * the entries that have fired so each spawns once per Play; calling Play again resets the clock
 * and the record, so every entry fires anew.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GFXData {
	public GameObject gfxGO;
	public float delay;
    public Vector3 offset = Vector3.zero;
    public Vector3 rotation = Vector3.zero;
}

public class GFXCompositionBeh : MonoBehaviour {

    public List<GFXData> childGFXList;
    private List<GFXData> playedGFXList;
    private float time;

    void Awake() {
		Play();
    }

	public void Play() {
        if(childGFXList == null) {
            return;
        }
		
        playedGFXList = new List<GFXData>();
        time = 0;
	}
	
	void Update() {
        if (childGFXList == null) {
            return;
        }

        time += Time.deltaTime;
        foreach (GFXData gfxData in childGFXList) {
            // Membership is by reference, so the same GFXData listed twice still spawns only once.
            if (time < gfxData.delay || playedGFXList.Contains(gfxData)) {
                continue;
            }
            
            //创建GFX
			GameObject gfxObj = UnityEngine.Object.Instantiate(gfxData.gfxGO) as GameObject;
			UnityTools.AddParent(gfxObj, this.gameObject);
            gfxObj.transform.localPosition = gfxData.offset;
            // rotation is used as a look direction, not as Euler angles; the default zero vector
            // yields the identity rotation.
            gfxObj.transform.localRotation = Quaternion.LookRotation(gfxData.rotation);

            //标记GFX已经创建
            playedGFXList.Add(gfxData);
        }
	}
}
