/*
 * Shows the tax dialog: the title comes from the map config at Awake, and Show fills the original
 * tax, the saving, the amount charged and the resulting total, plus a description built from the
 * tile at index 30. The OK button runs the stored delegate and then closes the panel.
 */
using config;
using UnityEngine;

public class FightTaxInfoPanelBeh : AbsOperatePanelBeh
{
    public UILabel charDec;
    public UILabel taxLabel;
    public UILabel saveLabel;
    public UILabel surplusLabel;
    public UILabel buyLabel;
    public UILabel titleLabel;

    private FightTaxOKDelegate taxOKDele;
    
    #region Initial
    private void Awake()
    {
        FightingMapConfig fightConf = FightModule.Instance().FightMapConf;
        titleLabel.text = Config.GetTranslateDescription(fightConf.TaxTitle);
    }
    #endregion

    public void Show(int totalMoney, int originalTax, int tax, FightTaxOKDelegate dele)
    {
        taxOKDele = dele;
        taxLabel.text = FightModule.GetMoneyString(originalTax);
        // Saving is original minus charged tax, e.g. 1000 - 800 = 200.
        int save = originalTax - tax;
        saveLabel.text = FightModule.GetMoneyString(save);
        buyLabel.text = FightModule.GetMoneyString(tax);
        // The shown total is totalMoney + tax, e.g. 5000 + 800 = 5800.
        surplusLabel.text = FightModule.GetMoneyString(totalMoney + tax);

        string numDes = string.Format("{0:N1}", FightModule.Instance().GetMySelfHeroBeh().SpecialDiscount*100);
        string pointConfId = FightModule.Instance().tileLayer.GetTileBeh(30).fightingPointConfig.Id;
        // The Cost of tile 30's point config is scaled by 100 and truncated to fill the # in text
        // 7010011; a Cost of 0.5 gives 50.
        int tax_f= (int)(Config.Instance().GetFightPointConfig(pointConfId).Cost * 100);
        string describe = Config.GetTranslateDescription("7010011").Replace("#", tax_f.ToString());
        charDec.text = describe;
        Show();
    }

    public delegate void FightTaxOKDelegate();

    public void OnTaxOKButtonClick()
    {
        // The delegate runs before Close.
        taxOKDele();
        Close();
    }
}
