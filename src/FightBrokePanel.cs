/*
 * Bankruptcy prompt that shows the player's cash. Confirming hands bankruptcy to the scene's
 * pay-choice panel.
 */
using UnityEngine;
using config;
using protocol;

public class FightBrokePanel : MonoBehaviour
{
    public UILabel cashLabel;

    public void Show(int cash)
    {
        cashLabel.text = FightModule.GetMoneyString(cash);
        gameObject.SetActive(true);
    }
    public void CloseClick(){
        gameObject.SetActive(false);

    }

    public void BrokeClick()
    {
        UIFightSceneBeh behScene = UIFightSceneBeh.Instance();
        // If no fight scene instance exists, the click does nothing and the panel stays open.
        if (behScene != null)
        {
            behScene.payChoicePanelBeh.Broke();
            gameObject.SetActive(false);
        } 
    }
	

}
