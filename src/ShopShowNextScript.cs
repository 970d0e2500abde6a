using UnityEngine;

/// <summary>
/// The shop's card display after a hero card purchase: the card grid, the title and tips, and the
/// next, turn and back-to-hero buttons.
/// </summary>
public class ShopShowNextScript : MonoBehaviour
{
    public GameObject cardGrid;
    public GameObject cardTitle;
    public UILabel cardTipsLabel;

    //按钮（下一个，翻转，返回英雄）
    public GameObject cardButton;
    public GameObject cardNextBtn;
    public UISprite cardNextBtnSprite;
    public GameObject cardTurnBtn;
    public UILabel cardTurnBtnLabel;
    public GameObject returnRoleBtn;

    public void ShowSlef(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    public Transform GetCardCridTranform()
    {
        return cardGrid.transform;
    }

    public void ShowCardButton(bool isShow)
    {
        cardButton.SetActive(isShow);
    }

    public void SetCardBtnPosition(Vector3 pos)
    {
        cardButton.transform.localPosition = pos;
    }

    public void SetCardTitleActive(bool isActive, Vector3 pos)
    {
        cardTitle.SetActive(isActive);
        cardTitle.transform.localPosition = pos;
    }

    public void SetCardTips(string cardTips, Vector3 pos)
    {
        cardTipsLabel.text = cardTips;
        cardTipsLabel.transform.localPosition = pos;
    }

    public void SetCardNextBtnSprite(string cardNextBtnSprite)
    {
        this.cardNextBtnSprite.spriteName = cardNextBtnSprite;
    }

    /// <summary>
    /// The collider setters only block or allow taps; the look is unchanged.
    /// </summary>
    public void SetCardNextBtnCollider(bool enable)
    {
        cardNextBtn.GetComponent<BoxCollider>().enabled = enable;
    }

    public void SetCardTurnBtnCollider(bool enable)
    {
        cardTurnBtn.GetComponent<BoxCollider>().enabled = enable;
    }

    public void SetCardTurnBtnLabel(string cardTurnBtnLabel)
    {
        this.cardTurnBtnLabel.text = cardTurnBtnLabel;
    }

    public void SetReturnRoleBtnCollider(bool enable)
    {
        returnRoleBtn.GetComponent<BoxCollider>().enabled = enable;
    }

    public void ShowReturnRoleBtn(bool isShow)
    {
        returnRoleBtn.SetActive(isShow);
    }
}
