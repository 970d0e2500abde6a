/*
 * Sets the half-body role sprite, its base-board sprite and the object's scale.
 */
using UnityEngine;

public class UICreateNameHalfRole : MonoBehaviour 
{
    public UISprite role;
    public UISprite baseBoard;
	
    public void SetRoleSprite(string rName)
    {
		// Prefers an atlas sprite named with a "CreateName" suffix, e.g. "Hero" becomes
		// "HeroCreateName" when that exists, else uses the plain name.
		if(role.atlas.GetSprite(rName + "CreateName") != null)
		{
        	role.spriteName = rName + "CreateName";
		}
		else
		{
			role.spriteName = rName;
		}
    }

    public void SetBaseSprite(string bName)
    {
        baseBoard.spriteName = bName;
    }

    public void SetHalfRoleScale(Vector3 scaleValue)
    {
        gameObject.transform.localScale = scaleValue;
    }
}
