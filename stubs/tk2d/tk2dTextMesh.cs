// Stand-in for 2D Toolkit's tk2dTextMesh and tk2dCamera: text and colour as data, nothing drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}

public class tk2dCamera : MonoBehaviour
{
}
