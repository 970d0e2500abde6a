/*
 * Sets a title sprite by name and shows or hides its own GameObject.
 */
using UnityEngine;

public class ActivitiesScript : MonoBehaviour{
    public UISprite titleText;



    public void SetTitleText(string titleText){
        this.titleText.spriteName = titleText;
    }

    public void SetActivityActive(bool isActive){
        gameObject.SetActive(isActive);
    }
}
