using UnityEngine;

public class ReleaseMemoryBeh : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs once, when this object starts, and frees assets nothing references at that point.
		Resources.UnloadUnusedAssets();
	}
}
