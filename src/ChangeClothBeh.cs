/*
 * Lets on-screen buttons recolor the cloth sprite under the "Role" object and fade both role and
 * cloth. Start caches the two sprites once, and OnGUI, which Unity calls on every GUI event, draws
 * four buttons and writes a sprite color when one is clicked.
 */
using UnityEngine;

public class ChangeClothBeh : MonoBehaviour
{
	private tk2dSprite roleSprite;
	private tk2dSprite clothSprite;

	void Start()
	{
		GameObject roleGO = GameObject.Find("Role");
		roleSprite = roleGO.GetComponent<tk2dSprite>();
    
		// Transform.Find with a plain name looks only at direct children, so "Cloth" must sit
		// directly under Role.
		Transform clothGO = GameObject.Find("Role").transform.Find("Cloth");
		clothSprite = clothGO.GetComponent<tk2dSprite>();
	}

	private static readonly float Alpha=0.3f;//设置可透明值

	void OnGUI()
	{
        if (GUI.Button(new Rect(100, 50, 100, 100), "Red Cloth")) {
			clothSprite.color = Color.red;
		}
        if (GUI.Button(new Rect(300, 50, 100, 100), "Green Cloth")) {
			clothSprite.color = Color.green;
		}
        if (GUI.Button(new Rect(500, 50, 100, 100), "Blue Cloth")) {
			clothSprite.color = Color.blue;
		}
        if (GUI.Button(new Rect(700, 50, 100, 100), "Transparent"))
        {
			Color roleColor = roleSprite.color;
			// RGB is kept and only alpha is replaced, so repeated presses leave alpha at 0.3
			// rather than compounding. A later color button sets the cloth alpha back to 1, since
			// Color.red, Color.green and Color.blue all have alpha 1.
			roleSprite.color = new Color(roleColor.r, roleColor.g, roleColor.b, Alpha);
			Color clothColor = clothSprite.color;
			clothSprite.color = new Color(clothColor.r, clothColor.g, clothColor.b, Alpha);
		}
	}
}
