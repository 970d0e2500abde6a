using UnityEngine;
/// <summary>
/// Children reference.
/// </summary>
public class ChildrenReference : MonoBehaviour {
	
	/// <summary>
	/// Transforms for one card's parts, set in the inspector.
	/// </summary>
	public Transform[] cardInfo;
}
