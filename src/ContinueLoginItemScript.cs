/*
 * Fills one consecutive-login reward row: its description, up to one reward per slot, and a claim
 * button. The button's click routing is set up through ButtonIdScript. PlayRewardAnim stamps the
 * first count slots one at a time, 0.3 seconds apart, using the shared idx counter. It then sends
 * "NextLoopGift" to the given receiver.
 */
using UnityEngine;
using System.Collections.Generic;

public class ContinueLoginItemScript : MonoBehaviour
{
    public UILabel describe;
    public UILabel btnText;
    public GameObject btn;
    public List<UILabel> rewardLabel;
    public List<UISprite> rewardIcon;
    public List<UILabel> rewardNum;
    public List<GameObject> continueLoginItemGO;


    public UIAtlas common0LightAtlas;
    public UIAtlas common0GrayAtlas;

    private GameObject messageReceiver;

    public List<UISprite> stamp;
    public GameObject anim;
    /// <summary>
    /// Index of the next slot that PlayAnim stamps. It must index stamp and animParent together.
    /// </summary>
    private int idx = 0;
    public List<Transform> animParent;

    public void SetContinueLoginItem(string describe, string btnText, List<string> rewardLabel,
                                         List<string> rewardIcon, List<string> rewardNum, List<Vector2> iconSize,
                                         bool canGetReward, string id, GameObject messageReceiver, string funcName)
    {

        this.describe.text = describe;
        // The number of rewardLabel entries decides which slots are shown. The icon and size lists
        // need at least that many entries. For example, 3 slots with 1 reward show only slot 0.
        for (int i = 0; i < continueLoginItemGO.Count; ++i)
        {
            if (i < rewardLabel.Count)
            {
                this.rewardLabel[i].text = rewardLabel[i];
                this.rewardIcon[i].spriteName = rewardIcon[i];
                this.rewardIcon[i].width = (int)iconSize[i].x;
                this.rewardIcon[i].height = (int)iconSize[i].y;
                // The count label is hidden for every shown slot.
                this.rewardNum[i].gameObject.SetActive(false);
                this.continueLoginItemGO[i].SetActive(true);

                // The button is wired inside the loop, so with no rewards it keeps its previous
                // routing. With several rewards it is set to the same values again.
                ButtonIdScript script = this.btn.GetComponent<ButtonIdScript>();
                script.messageReceiver = messageReceiver;
                script.funcName = funcName;
                script.id = id;
            }
            else
            {
                this.continueLoginItemGO[i].SetActive(false);
            }
        }
    }

    public void SetCanGetReward(bool canGetReward)
    {
        // The button must have a BoxCollider here, because there is no null check as in the other
        // panels.
        this.btn.GetComponent<BoxCollider>().enabled = canGetReward;
        zillionaire.uicommon.UICommon.SetButtonGrayOrLight(common0GrayAtlas, common0LightAtlas, this.btn.transform, !canGetReward);
    }

    public void SetButtonText(string text)
    {
        btnText.text = text;
    }

    public void PlayRewardAnim(int count, GameObject messageReceiver)
    {
        // With count 2, PlayAnim runs at 0 and 0.3 seconds and NexLoopGift runs at 0.6 seconds.
        idx = 0;
        for (int i = 0; i < count; i++)
        {
            this.Invoke("PlayAnim", (float)(i * 0.3));
        }
        this.messageReceiver = messageReceiver;
        this.Invoke("NexLoopGift", (float)(count * 0.3));
    }

    private void NexLoopGift()
    {
        messageReceiver.SendMessage("NextLoopGift");
    }
    /// <summary>
    /// 兑换奖励（印章）
    /// </summary>
    /// <param name="isActive">印章的显示和动画状态</param>
    /// <param name="idx">状态改变的某个印章ID</param>
    public void SetStampActive(bool isActive, int idx)
    {
        stamp[idx].gameObject.SetActive(isActive);
        stamp[idx].GetComponent<Animation>().enabled = isActive;
    }
    /// <summary>
    /// 停掉印章动画
    /// </summary>
    public void SetStampAnimFalse()
    {
        for (int i = 0; i < stamp.Count; i++)
        {
            stamp[i].GetComponent<Animation>().enabled = false;
        }
    }

    private void PlayAnim()
    {
        // Unlike the loop gift panel, this reveal only spawns the effect and shows the stamp. It
        // turns no card and plays no sound.
        GameObject tween = zillionaire.uicommon.UICommon.CreatePrefabOri(this.animParent[idx], this.anim, "anim");
        tween.transform.localPosition = Vector3.zero;
        tween.transform.localScale = Vector3.one;
        SetStampActive(true, idx);
        idx++;
    }
}
