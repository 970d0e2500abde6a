/*
 * Drives the rank reward panel: the player's rank reward texts, the claim button's sprite and
 * collider, the reward detail text, a notice object, and a reset of the scrolled detail panel.
 */
using UnityEngine;

public class RankRewardPanelScript : MonoBehaviour 
{
    public GameObject rankRewardDetailPanel;
    public GameObject rankRewareDetailGrid;

    public GameObject myrankReward;
    public GameObject getRewardButton;
    public UILabel myRankRewardLabel;
    public UILabel rewardThingLabel;
    public UISprite getRewardBtnSprite;

    public GameObject rankRewardInstruction;
    public UILabel rewardDetail;

    public GameObject rankRewardNotice;

    public void SetMyRankRewardLabel(string myRankRewardLabel)
    {
        this.myRankRewardLabel.text = myRankRewardLabel;
    }
    public void SetRewardThingLabel(string rewardThingLabel)
    {
        this.rewardThingLabel.text = rewardThingLabel;
    }
    public void SetGetRewardButton(string getRewardBtnSprite)
    {
        this.getRewardBtnSprite.spriteName = getRewardBtnSprite;
    }
    /// <summary>
    /// The BoxCollider is fetched on each call; disabling it leaves the button visible but not
    /// clickable.
    /// </summary>
    public void SetGetRewardBtnColliderActive(bool isActive)
    {
        getRewardButton.GetComponent<BoxCollider>().enabled = isActive;
    }

    public void SetRewardDetail(string rewardDetail)
    {
        this.rewardDetail.text = rewardDetail;
    }

    /// <summary>
    /// Puts the detail panel back to local origin with a 450 by 360 clip window centred at 0,0,
    /// which undoes any earlier scroll offset.
    /// </summary>
    public void ReSetRankRewardPanel()
    {
        rankRewardDetailPanel.GetComponent<UIPanel>().clipRange = new Vector4(0f, 0f, 450f, 360f);
        rankRewardDetailPanel.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// The notice is shown when the flag is true and hidden otherwise.
    /// </summary>
    public void SetRankRewardNotice(bool haveget)
    {
        rankRewardNotice.SetActive(haveget);
    }
}
