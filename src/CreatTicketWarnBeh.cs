/*
 * Fills a warning popup's title, warning and three description labels with translated text once at
 * Start, and hides the popup when OK is clicked.
 */
using UnityEngine;
using config;

public class CreatTicketWarnBeh : MonoBehaviour 
{
    public UILabel titleLabel;

    public UILabel warnLabel;

    public UILabel des01Label;

    public UILabel des02Label;

    public UILabel des03Label;

    void Start()
    {
        this.titleLabel.text = Config.GetTranslateDescription("6010007");
        this.warnLabel.text = Config.GetTranslateDescription("6010008");
        this.des01Label.text = Config.GetTranslateDescription("6010009");
        this.des02Label.text = Config.GetTranslateDescription("6010010");
        this.des03Label.text = Config.GetTranslateDescription("6010011");
    }

    public void OnOKClick()
    {
        this.gameObject.SetActive(false);
    }
}
