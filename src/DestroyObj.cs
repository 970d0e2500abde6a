using UnityEngine;

public class DestroyObj : MonoBehaviour {

    public float inactiveTime = 5f; 

	// Use this for initialization
	void Start () {
        // Schedules this object's own removal inactiveTime seconds after it first becomes active.
        Destroy(this.gameObject, inactiveTime);
    }
}
