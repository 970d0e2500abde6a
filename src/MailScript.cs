/*
 * Drives the mail window: energy and mail headers, remaining and maximum counts, and a
 * get-all-clover button that can be enabled or grayed. On disable it closes every open alert
 * through the common window singleton.
 */
using UnityEngine;

public class MailScript : MonoBehaviour
{
    public GameObject energyTop;
    public GameObject mailTop;
    public UILabel energyLeftLabel;
    public UIAtlas commonRgbAtlas;
    public UIAtlas commonGrayAtlas;
    public UISprite getAllCloverBtnBg;
    public UILabel getAllCloverBtnLabel;
    public BoxCollider getAllCloverBtnCollider;
    public UILabel energyMaxLabel;
    public UILabel getAllBtnLabel;
    public UILabel mailLeftLabel;

    public GameObject allMailPanel;
    public GameObject mailGrid;

    public void SetEnergyTopActive(bool isActive)
    {
        this.energyTop.SetActive(isActive);
    }

    public void SetMailTopActive(bool isActive)
    {
        this.mailTop.SetActive(isActive);
    }

    public void SetEnergyLeftLabel(string energyLeftLabel)
    {
        this.energyLeftLabel.text = energyLeftLabel;
    }

    /// <summary>
    /// The collider follows isActive, so the gray atlas look comes with the button not taking
    /// clicks; the label text is set either way.
    /// </summary>
    public void SetAllCloverBtnActive(bool isActive, string getAllCloverBtnLabel)
    {
        this.getAllCloverBtnLabel.text = getAllCloverBtnLabel;
        this.getAllCloverBtnCollider.enabled = isActive;
        
        if(isActive)
        {
            this.getAllCloverBtnBg.atlas = commonRgbAtlas;
        }else
        {
            this.getAllCloverBtnBg.atlas = commonGrayAtlas;
        }
    }

    public void SetEnergyMaxLabel(string energyMaxLabel)
    {
        this.energyMaxLabel.text = energyMaxLabel;
    }

    public void SetGetAllBtnLabel(string getAllBtnLabel)
    {
        this.getAllBtnLabel.text = getAllBtnLabel;
    }

    public void SetMailLeftLabel(string mailLeftLabel)
    {
        this.mailLeftLabel.text = mailLeftLabel;
    }

    /// <summary>
    /// Runs whenever this object is deactivated.
    /// </summary>
    void OnDisable()
    {
        // The singleton is checked first, so no call is made when Instance returns null.
        if(WindowCommonUI.Instance() != null)
        {
            WindowCommonUI.Instance().CloseAllAlert(true);
        }
    }
}
