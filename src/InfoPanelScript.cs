/*
 * Fills an info panel: a block of hero stat rows, dice sprites and name, an activity progress bar,
 * a key count, the player name with a V sprite after it, and a player card half script reference.
 * SetHeroInfo fills rows from parallel arrays, blanks any rows left over, and shows the block;
 * DisAbleHeroInfoGO hides it again.
 */
using UnityEngine;
using zillionaire.uicommon;

public class InfoPanelScript : MonoBehaviour
{
    public GameObject heroInfoGO;
    public GameObject[] heroInfo;

    public UISprite diceBackSprite;
    public UISprite diceFrontSprite;
    public UILabel diceNameLabel;

    public PlayerCardHalfScript playerCardHalfScript;
    public UISlider activityProgressBar;
  
    public UILabel keyNumOutLabel;
    public GameObject rightSimple;
    public UILabel playerNameLabel;
    public UISprite vSprite;
    
    /// <summary>
    /// The length of sliderValue decides how many rows get filled. The other four arrays must be at
    /// least that long, and heroInfo must have at least that many rows, or indexing throws.
    /// </summary>
    public void SetHeroInfo(float[] sliderValue, string[] name, string[] num, string[] diceAdd, string[] progressBarFore)
    {
        for(int i=0;i<sliderValue.Length;i++)
        {
            // Children are found by path names, so renaming "Progress Bar", the labels or
            // "Progress Bar/Foreground" makes Find return null and the GetComponent call throw.
            heroInfo[i].transform.Find("Progress Bar").GetComponent<UISlider>().value = sliderValue[i];
            heroInfo[i].transform.Find("DescribeLabel").GetComponent<UILabel>().text = name[i];
            heroInfo[i].transform.Find("NumLabel").GetComponent<UILabel>().text = num[i];
            heroInfo[i].transform.Find("PlusLabel").GetComponent<UILabel>().text = diceAdd[i];
            heroInfo[i].transform.Find("Progress Bar/Foreground").GetComponent<UISprite>().spriteName = progressBarFore[i];
        }
        // Example: 3 values and 5 rows fill rows 0 to 2 and clear rows 3 and 4 to a zero bar and
        // empty labels; the Foreground sprite name of cleared rows is not reset.
        for (int i = sliderValue.Length; i < heroInfo.Length;i++ )
        {
            heroInfo[i].transform.Find("Progress Bar").GetComponent<UISlider>().value = 0f;
            heroInfo[i].transform.Find("DescribeLabel").GetComponent<UILabel>().text = string.Empty;
            heroInfo[i].transform.Find("NumLabel").GetComponent<UILabel>().text = string.Empty;
            heroInfo[i].transform.Find("PlusLabel").GetComponent<UILabel>().text = string.Empty;
        }

        // The block is shown only after every row is written.
        heroInfoGO.SetActive(true);
    }

    public void DisAbleHeroInfoGO()
    {
        heroInfoGO.SetActive(false);
    }

    public void SetDiceInfo(string diceBackIcon,string diceFrontIcon,string diceNameText)
    {
        this.diceBackSprite.spriteName = diceBackIcon;
        this.diceFrontSprite.spriteName = diceFrontIcon;
        this.diceNameLabel.text = diceNameText;
    }

    public void SetActivityProgressBar(float activityValue)
    {
        this.activityProgressBar.value = activityValue;
    }

    public void SetKeyNumOutLabel(string keyNumOutLabel)
    {
        this.keyNumOutLabel.text = keyNumOutLabel;
    }

    public void SetPlayerNameLabel(string playerNameLabel)
    {
        this.playerNameLabel.text = playerNameLabel;
    }

    public void SetVSprite(bool isShow)
    {
        if (isShow)
        {
            // Placement is based on playerNameLabel, so set the name first; hiding skips it.
            this.vSprite.transform.localPosition =
                    UICommon.CalculateSpritePosAfterLabel(
                    AlignmentType.Left, playerNameLabel, vSprite);
        }

        vSprite.gameObject.SetActive(isShow);
    }
    
}
