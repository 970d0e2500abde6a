/*
 * Holds a yDis value set in the inspector; Awake does nothing.
 */
using UnityEngine;

public class AnchorLeftHeightScript : MonoBehaviour {
	
	public float yDis;
	
	private void Awake() {

	}
}
