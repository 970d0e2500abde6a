/*
 * Controls one activity tab: its click target, its label, its background style and its tip marker.
 * The tab has two layouts, and the background sprite name chosen decides which one it uses.
 */
using UnityEngine;

public class ActivityTagScript : MonoBehaviour
{
    public ButtonIdScript btnIdScript;
    public UILabel tagLabel;
    public UISprite tagBg;
    public GameObject tipSprite;

    /// <summary>
    /// These three values are written onto the tab's ButtonIdScript, which holds the tab's id,
    /// receiver and handler name.
    /// </summary>
    public void SetBtnIdScript(string id, GameObject messageReceiver, string funcName)
    {
        btnIdScript.id = id;
        btnIdScript.messageReceiver = messageReceiver;
        btnIdScript.funcName = funcName;
    }

    public void SetTagLabel(string tagLabel)
    {
        this.tagLabel.text = tagLabel;
    }

    public void SetTagBg(string tagBg)
    {
        this.tagBg.spriteName = tagBg;
        // Only the selected sprite name gets the wider layout, which is 170 wide, offset to -84
        // and uses brighter colors. Any other name falls back to the 160-wide layout at -90.
        if (tagBg.Equals("Promotion_Button_Selected"))
        {
            this.tagBg.width = 170;
            tagLabel.effectColor = new Color(94/255.0f, 36/255.0f, 31/255.0f);
            tagLabel.ColorTo = new Color32(255, 250, 110, 255);
            tagLabel.ColorStart = new Color32(232, 170, 97, 255);
            this.tagBg.transform.localPosition = new Vector3(-84, 0, 0);
            tagLabel.transform.localPosition = new Vector3(-4, 0, 0);
        }
        else
        {
            this.tagBg.width = 160;
            tagLabel.effectColor = new Color(101 / 255.0f, 32 / 255.0f, 25 / 255.0f);
            tagLabel.ColorTo = new Color32(211, 202, 105, 255);
            tagLabel.ColorStart = new Color32(199, 144, 75, 255);
            this.tagBg.transform.localPosition = new Vector3(-90, 0, 0);
            tagLabel.transform.localPosition = new Vector3(-10, 0, 0);
        }
    }

    public void SetTipSprite(bool isShow)
    {
        this.tipSprite.gameObject.SetActive(isShow);
    }
}
