/*
 * Holds an inspector-assigned array of property objects; it has no behavior.
 */
using UnityEngine;

public class HeroPropertyScript : MonoBehaviour {
	public GameObject[] property;
}
