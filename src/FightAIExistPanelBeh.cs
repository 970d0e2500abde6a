/*
 * Confirmation panel for leaving a fight against the computer. It fills its translated title and
 * message at start and toggles its own visibility. Confirming asks FightModule to quit the AI
 * fight.
 */
using UnityEngine;

public class FightAIExistPanelBeh : MonoBehaviour {

    public UILabel titleLabel;
    public UILabel messageLabel;

    void Start()
    {
        titleLabel.text = config.Config.GetTranslateDescription("7000039");
        messageLabel.text = config.Config.GetTranslateDescription("7000040");
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void CancelBtnClick()
    {
        gameObject.SetActive(false);
    }

    public void ExistBtnClick()
    {
        FightModule.Instance().QuitAIFight();
    }
}
