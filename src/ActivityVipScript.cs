/*
 * Fills a VIP activity panel that has two mutually exclusive views. One view is for players who
 * have charged and shows a reward card with a claim button. The other is for players who have not
 * charged and shows dialogue and a button whose click message the caller wires.
 */
using UnityEngine;
using config;
using zillionaire.uicommon;
using zillionaire.command;
using protocol;
using zillionaire.module.main;
using DataAccess;
using zillionaire.module;

public class ActivityVipScript : ActivityContentBase
{
    public GameObject chargeGO;                     //已充值界面
    public GameObject noChargeGO;                   //未充值界面

    public UILabel titleLabel;

    public UILabel describe;                        //描述内容

    public UILabel girlTalkLabel1;
    public UILabel girlTalkLabel2;
    public UILabel btnText;

    public UILabel backDescribe;                    //背后的文字
    public UISprite frontIcon;                      //领取物品的图
    public UILabel frontLabel;                      //领取物品的描述
    public UILabel getBtnText;
    public GameObject getBtn;

    public UIAtlas common0LightAtlas;
    public UIAtlas common0GrayAtlas;

    public UILabel goToBtnText;                     //求抱大腿按钮
    public UIButtonMessage goToBtnMessage;

    public UILabel leftDay;                         //vip剩余天数

    public void SetVipIsCharge(bool isCharge)
    {
        // Exactly one of the two views is visible after this call.
        this.chargeGO.SetActive(isCharge);
        this.noChargeGO.SetActive(!isCharge);
    }

    public void SetTitleLabel(string titleLabel)
    {
        this.titleLabel.text = titleLabel;
    }

    public void SetDescribe(string describe)
    {
        this.describe.text = describe;
    }

    public void SetNoChargeInfo(string girlTalkLabel1, string girlTalkLabel2, string btnText)
    {
        this.girlTalkLabel1.text = girlTalkLabel1;
        this.girlTalkLabel2.text = girlTalkLabel2;
        this.btnText.text = btnText;
    }

    public void SetChargedRewardInfo(string backDescribe, string frontIcon, string frontLabel)
    {
        this.backDescribe.text = backDescribe;
        this.frontIcon.spriteName = frontIcon;
        this.frontLabel.text = frontLabel;

        // The reward text is logged whenever the charged reward is shown.
        LogModule.Log("diamond " + frontLabel);
    }

    public void SetGetButtonInfo(string btnText, bool canGet)
    {
        this.getBtnText.text = btnText;
        // The collider is toggled to block clicks, and the atlas swap below grays the button when
        // the reward cannot be claimed.
        BoxCollider bc = getBtn.GetComponent<BoxCollider>();
        if (bc != null)
        {
            bc.enabled = canGet;
        }
        UICommon.SetButtonGrayOrLight(common0GrayAtlas, common0LightAtlas, getBtn.transform, !canGet);
    }

    public void SetGoToBtn(string goToBtnText)
    {
        this.goToBtnText.text = goToBtnText;
    }

    public void SetGoToBtnMessage(GameObject receiver, string funcName)
    {
        // The UIButtonMessage will call funcName on the receiver when the button is clicked.
        this.goToBtnMessage.target = receiver;
        this.goToBtnMessage.functionName = funcName;
    }

    public void SetLeftDay(string leftDay)
    {
        this.leftDay.text = leftDay;
    }
}
