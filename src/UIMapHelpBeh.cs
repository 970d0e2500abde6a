/*
 * Fills the help panel's twelve labels with text from config when the component starts: five
 * labels in the first group and seven in the second. Each label is looked up by its own fixed
 * description id.
 */
using UnityEngine;
using protocol;

public class UIMapHelpBeh : MonoBehaviour 
{
    public UILabel worldTitleLabel;
    public UILabel worldTitleDesLabel;
    public UILabel worldMapDes01;
    public UILabel worldMapDes02;
    public UILabel worldMapDes03;
    public UILabel starTitleLabel;
    public UILabel startTitleDesLabel;
    public UILabel starMapDes01;
    public UILabel starMapDes02;
    public UILabel starMapDes03;
    public UILabel starMapDes04;
    public UILabel starMapDes05;

    void Start()
    {
        // Text is assigned only here, in Start, so later changes to the config text are not picked
        // up while this component stays alive.
        worldTitleLabel.text = config.Config.GetTranslateDescription("6000001");
        worldTitleDesLabel.text = config.Config.GetTranslateDescription("6000002");
        worldMapDes01.text = config.Config.GetTranslateDescription("6000003");
        worldMapDes02.text = config.Config.GetTranslateDescription("6000004");
        worldMapDes03.text = config.Config.GetTranslateDescription("6000005");

        starTitleLabel.text = config.Config.GetTranslateDescription("6000028");
        startTitleDesLabel.text = config.Config.GetTranslateDescription("6000029");
        starMapDes01.text = config.Config.GetTranslateDescription("6000030");
        starMapDes02.text = config.Config.GetTranslateDescription("6000031");
        starMapDes03.text = config.Config.GetTranslateDescription("6000032");
        starMapDes04.text = config.Config.GetTranslateDescription("6000033");
        starMapDes05.text = config.Config.GetTranslateDescription("6000034");
        
    }
}
