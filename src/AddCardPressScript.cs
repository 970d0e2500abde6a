/// <summary>
/// Swaps the sprite to addCardDown while pressed and back to addCardUp on release.
/// </summary>
public class AddCardPressScript : UnityEngine.MonoBehaviour
{
    public UISprite sprite;
    void OnPress(bool isPress)
    {
        if (isPress)
        {
            sprite.spriteName = "addCardDown"; 
        }
        else
        {
            sprite.spriteName = "addCardUp";
        }
    }
}
