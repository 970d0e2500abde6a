/*
 * Shows a dice counter. Show activates the sprite and writes "count/totalCount", e.g. 2 and 5 give
 * "2/5". Close hides only the sprite.
 */
using UnityEngine;

public class FightDiceControllerBeh : MonoBehaviour
{
    public UISprite sprite;
    public UILabel label;

    public void Show(int count, int totalCount)
    {
        sprite.gameObject.SetActive(true);
        label.text = count + "/" + totalCount.ToString();
    }
    public void Close()
    {
        sprite.gameObject.SetActive(false);
    }

}
