/*
 * Holds a delay value set in the inspector for other code to read.
 */
using UnityEngine;

public class AudioDelayBeh : MonoBehaviour {
	
	public float delay;
}
