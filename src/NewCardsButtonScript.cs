/*
 * Sets the new-cards count text, and shows or hides the count label and its badge sprite as one.
 */
using UnityEngine;

public class NewCardsButtonScript : MonoBehaviour
{
    public UILabel countLabel;
    public UISprite countSprite;

    public void SetNewCardsBtnLabel(string btnLabel)
    {
        this.countLabel.text = btnLabel;
    }

    public void ShowNewCardsBtn(bool isShow)
    {
        this.countLabel.gameObject.SetActive(isShow);
        this.countSprite.gameObject.SetActive(isShow);
    }
}
