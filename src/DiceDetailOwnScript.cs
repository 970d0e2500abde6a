/*
 * Drives the owned-dice detail panel. One setter shows the level text and progress, another shows
 * the upgrade cost and target and tags the upgrade button with an id, and a third call hides the
 * panel.
 */
using UnityEngine;

public class DiceDetailOwnScript : MonoBehaviour
{
    public GameObject DiceOwnShow;

    public UISlider levelProgressBar;

    public UILabel ownLevelInfoLabel;

    public GameObject DiceUpgradeButton;

    public UISprite costSprite;

    public UILabel ownUpgradeCostLabel;

    public UILabel ownUpgradeToLabel;

    public UILabel maxLevelLabel;


    public void SetDiceOwnShow(string ownLevelInfoText, float levelProgressBarValue)
    {
        // Both setters activate the panel themselves, so either one alone makes it visible.
        gameObject.SetActive(true);
        ownLevelInfoLabel.text = ownLevelInfoText;
        levelProgressBar.value = levelProgressBarValue;
    }

    public void SetDiceBuy(string ownUpgradeToText, string ownUpgradeCostText, string costIcon, string id, string maxLevelLevel)
    {
        gameObject.SetActive(true);
        // The id goes onto the button's ButtonIdScript, so the button object must carry that
        // component.
        DiceUpgradeButton.GetComponent<ButtonIdScript>().id = id;
        costSprite.spriteName = costIcon;
        ownUpgradeCostLabel.text = ownUpgradeCostText;
        ownUpgradeToLabel.text = ownUpgradeToText;
        maxLevelLabel.text = maxLevelLevel;
    }

    public void SetDiceUpgradeButtonCollider(bool enable)
    {
        DiceUpgradeButton.GetComponent<BoxCollider>().enabled = enable;
    }

    public void DisableDiceDetailOwn()
    {
        gameObject.SetActive(false);
    }
}
