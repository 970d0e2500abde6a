/*
 * Drives the ranking panel. It controls the reward and refresh notices, the player's own rank row,
 * the mail badges, the V sprite after the player's name, and two spawned effects. Each Play...
 * call creates prefab instances under a given parent and resets their transform. DragUpFriendPanel
 * moves the friend list panel and its clip window in opposite directions.
 */
using UnityEngine;
using zillionaire.uicommon;

public class RankPanelScript : MonoBehaviour 
{
    public GameObject canGetReward;
    public UILabel canGetRewardLabel;
    public UILabel refreshLabel;
    public UILabel refreshLeftTimeLabel;
    public GameObject sendCloverAnim;
    public GameObject sendCloverAnim2;
    /// <summary>
    /// Hold only the instances from the most recent PlaySendCloverAnim call; each call overwrites
    /// them.
    /// </summary>
    private GameObject sendCloverAnimInst;
    private GameObject sendCloverAnimInst2;

    public GameObject goldSequenceAnim;
    private GameObject goldSequenceAnimInst;

    public GameObject downArrow;
    public GameObject FriendRankPanel;
    public GameObject FriendRankGrid;

    public GameObject StartGame;
	public GameObject RankMine;

	public UILabel mailCountLabel;
	public GameObject mailCountSprite;
    public UILabel mineCupLabel;
    public UILabel mineNameLabel;
    public UILabel mineRankLabel;
    public UISprite mineRankSprite;
    public UISprite portraitSprite;

    public GameObject mailNewSprite;
    public UILabel rankTipsLabel;

    public SpringPanel springPanel;
    public UISprite vSprite;

    /// <summary>
    /// The label text is updated only when the notice is shown; hiding leaves the old text.
    /// </summary>
    public void SetCanGetReward(string canGetRewardLabel, bool isActive)
    {
        if(isActive)
        {
            canGetReward.SetActive(true);
            this.canGetRewardLabel.text = canGetRewardLabel;
        }else
        {
            canGetReward.SetActive(false);
        }
    }

    /// <summary>
    /// Shows or hides the refresh title and the time label as a pair; SetRefreshLeftTimeLabel
    /// updates the time alone without changing visibility.
    /// </summary>
    public void SetRefreshLabel(string refreshLeftTimeLabel, bool isActive)
    {
        if (isActive)
        {
            refreshLabel.gameObject.SetActive(true);
            this.refreshLeftTimeLabel.text = refreshLeftTimeLabel;
            this.refreshLeftTimeLabel.gameObject.SetActive(true);
        }else
        {
            refreshLabel.gameObject.SetActive(false);
            this.refreshLeftTimeLabel.gameObject.SetActive(false);
        }
    }

    public void SetRefreshLeftTimeLabel(string refreshLeftTimeLabel)
    {
        this.refreshLeftTimeLabel.text = refreshLeftTimeLabel;
    }

    public void PlaySendCloverAnim(Transform parent)
    {
        // Both prefabs spawn under the same parent with the same name, then are reset to zero
        // local position and unit scale so they sit on the parent's origin.
        sendCloverAnimInst = UICommon.CreatePrefabOri(parent, sendCloverAnim, "SendCloverAnim");
        sendCloverAnimInst2 = UICommon.CreatePrefabOri(parent, sendCloverAnim2, "SendCloverAnim");
        sendCloverAnimInst.transform.localPosition = Vector3.zero;
        sendCloverAnimInst.transform.localScale = Vector3.one;
        sendCloverAnimInst2.transform.localPosition = Vector3.zero;
        sendCloverAnimInst2.transform.localScale = Vector3.one;
    }

    public void PlayGoldSequenceAnim(Transform parent)
    {
        // The spawned instance's rotation, position and scale are all overwritten; the reference
        // is kept in goldSequenceAnimInst and replaced on the next call.
        goldSequenceAnimInst = UICommon.CreatePrefabOri(parent, goldSequenceAnim, "GoldSequenceAnim");
        goldSequenceAnimInst.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
        goldSequenceAnimInst.transform.localPosition = Vector3.zero;
        goldSequenceAnimInst.transform.localScale = Vector3.one;
    }

    public void SetDownArrowActive(bool isActive)
    {
        this.downArrow.SetActive(isActive);
    }

	public void SetMailCountLabel(string mailCountLabel)
	{
		this.mailCountLabel.text = mailCountLabel;
	}

	public void SetMailCountSpriteActive(bool isActive)
	{
		this.mailCountSprite.SetActive(isActive);
	}

    public void SetMineCupLabel(string mineCupLabel)
    {
        this.mineCupLabel.text = mineCupLabel;
    }

    public void SetMineNameLabel(string mineNameLabel)
    {
        this.mineNameLabel.text = mineNameLabel;
    }

    public void SetMineRankLabel(string mineRankLabel)
    {
        this.mineRankLabel.text = mineRankLabel;
    }

    /// <summary>
    /// The size helper runs after the sprite name changes so it uses the new sprite.
    /// </summary>
    public void SetMineRankSprite(string mineRankSprite)
    {
        this.mineRankSprite.spriteName = mineRankSprite;
        UIZillionaireCommon.SetSpriteTrueSize(this.mineRankSprite);
    }

    public void SetMineRankSpriteActive(bool isActive)
    {
        mineRankSprite.gameObject.SetActive(isActive);
    }

    public void SetPortraitSprite(string portraitSprite)
    {
        this.portraitSprite.spriteName = portraitSprite;
    }

    public void SetMailNewSpriteActive(bool isActive)
    {
        this.mailNewSprite.SetActive(isActive);
    }

    public void SetRankTipsLabel(string rankTipsLabel)
    {
        this.rankTipsLabel.text = rankTipsLabel;
    }

    /// <summary>
    /// The panel moves up by panelOffset while the clip centre moves down by the same amount, so
    /// the visible window stays fixed on screen. Example: offset 50 moves local y by +50 and clip y
    /// by -50. A negative offset reverses it.
    /// </summary>
    public void DragUpFriendPanel(float panelOffset)
    {
        this.FriendRankPanel.transform.localPosition += new Vector3(0f, panelOffset, 0f);
        this.FriendRankPanel.GetComponent<UIPanel>().clipRange -= new Vector4(0f, panelOffset, 0f,0f);
    }

    public void SetVSprite(bool isShow)
    {
        // Placement is based on mineNameLabel, so set the name through SetMineNameLabel first.
        if (isShow)
        {
            vSprite.transform.localPosition =
                    UICommon.CalculateSpritePosAfterLabel(
                    AlignmentType.Left, mineNameLabel, vSprite);

        }

        vSprite.gameObject.SetActive(isShow);
    }
}
