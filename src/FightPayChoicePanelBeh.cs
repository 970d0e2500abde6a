/*
 * Shows the payment choice panel when the player owes a cost, and passes the player's decision
 * back through two delegates supplied by the caller. Show stores the delegates and sets Debt,
 * which drives the labels and the OK button, and then enables the sale and loan buttons as
 * allowed. The sale button reports AutoSelectTile. Loan and Broke report their choice through the
 * same choice delegate, and the OK button calls the separate toll-by-sale delegate. The loan and
 * broke buttons only open sub-panels. ResetUIData clears the stored debt and the choice delegate.
 */
using assetbundle;
using protocol;
using Thrift;
using Thrift.Collections;

public class FightPayChoicePanelBeh : AbsOperatePanelBeh
{
    public enum PayChoiceEnum
    {
        Loan,
        Broke,
        AutoSelectTile,
    }

    //总债务数
    private int debt;
    /// <summary>
    /// A non-negative value means the cost is covered: it shows 0 owed, shows the value as cash
    /// left and enables OK with text 7010075. A negative value shows that amount owed and 0 left,
    /// and disables OK with text 7010113. For example, -300 gives debt label "-300", cash left "0"
    /// and OK disabled.
    /// </summary>
    public int Debt
    {
        get { return this.debt; }
        set
        {
            this.debt = value;
            if (this.debt >= 0)
            {
                this.debtLabel.text = "0";
                this.leftCashLabel.text = this.debt.ToString();
                this.okButton.isEnabled = true;
                this.okBtnLabel.text = config.Config.GetTranslateDescription("7010075");
            }
            else
            {
                this.debtLabel.text = this.debt.ToString();
                this.leftCashLabel.text = "0";
                this.okButton.isEnabled = false;
                this.okBtnLabel.text = config.Config.GetTranslateDescription("7010113");
            }
        }
    }

    /// <summary>
    /// soldTileIndexList defaults to null, and every call in this panel leaves it out.
    /// </summary>
    public delegate void FightPayChoiceDelegate(PayChoiceEnum choice, THashSet<int> soldTileIndexList = null);

    public delegate void FightPayTollBySaleTileDelegate();

    public delegate void HandleDoneDele();

    public UILabel debtLabel;

    public UILabel leftCashLabel;

    public UIButton saleTileButton;

    public UIButton loanButton;

    public UIButton okButton;

    public FightBrokePanel brokePanel;

    public FightLoadPanel loanPanel;

    public UILabel loanCount;

    public UILabel okBtnLabel;

    private FightPayChoiceDelegate payChoiceDelegate;

    private FightPayTollBySaleTileDelegate payTollBySaleDelegate;

    /// <summary>
    /// 显示界面
    /// </summary>
    public void Show(int totalCash, int costCash, bool couldSaleTile, bool couldLoan, FightPayChoiceDelegate dele, FightPayTollBySaleTileDelegate saleTileDele)
    {
        this.payChoiceDelegate = dele;
        this.payTollBySaleDelegate = saleTileDele;
        // Set through the property so that the debt label and the OK button update. The cash-left
        // text the setter writes is then replaced by totalCash on the next line.
        this.Debt = costCash;
        this.leftCashLabel.text = totalCash.ToString();
        SetBtnStatus(saleTileButton, couldSaleTile);
        SetBtnStatus(loanButton, couldLoan);
        // Gold and diamond loan counts are summed, and any sum that is not positive is shown as
        // "0".
        int totalLoanTimes = FightModule.Instance().GoldLoanTimes + FightModule.Instance().DiamondLoanTimes;
        this.loanCount.text = (totalLoanTimes > 0) ? totalLoanTimes.ToString() : "0";
        // Picks the same text the Debt setter chose, based on the OK button state that setter
        // left.
        this.okBtnLabel.text = okButton.isEnabled ? config.Config.GetTranslateDescription("7010075") : config.Config.GetTranslateDescription("7010113");
        Show();
        // Recolours the three buttons only after Show(), passing each enabled flag and its
        // negation.
        this.okButton.UpdateColor(this.okButton.isEnabled, !this.okButton.isEnabled);
        this.saleTileButton.UpdateColor(couldSaleTile, !couldSaleTile);
        this.loanButton.UpdateColor(couldLoan, !couldLoan);

        // The room info panel is grayed while this panel is up, and nothing in this class turns it
        // back.
        GetUIFightScene().roomInfoPanel.SetGray(true);
    }

    /// <summary>
    /// 变卖按钮点击
    /// </summary>
    public void OnSaleButtonClick()
    {
        // The sale path leaves tile touch on so tiles can be picked, while Loan and Broke turn it
        // off.
        TileLayerBeh.Instance().IsAllowedTouch = true;
        LogModule.LogAssert(this.payChoiceDelegate != null, "PayChoiceDelegate is null");
        this.payChoiceDelegate(PayChoiceEnum.AutoSelectTile);
    }

    /// <summary>
    /// 贷款按钮点击
    /// </summary>
    public void OnLoanButtonClick()
    {
        // Only opens the loan panel; the choice is reported when Loan() runs.
        this.loanPanel.gameObject.SetActive(true);
    }

    /// <summary>
    /// 破产按钮点击
    /// </summary>
    public void OnBrokeButtonClick()
    {
        // The broke panel receives the local player's current cash.
        this.brokePanel.Show(FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex).Cash);
    }

    /// <summary>
    /// 执行贷款操作
    /// </summary>
    public void Loan()
    {
        TileLayerBeh.Instance().IsAllowedTouch = false;
        LogModule.LogAssert(this.payChoiceDelegate != null, "PayChoiceDelegate is null");
        this.payChoiceDelegate(PayChoiceEnum.Loan);
    }

    /// <summary>
    /// 执行破产操作
    /// </summary>
    public void Broke()
    {
        TileLayerBeh.Instance().IsAllowedTouch = false;
        LogModule.LogAssert(this.payChoiceDelegate != null, "PayChoiceDelegate is null!");
        this.payChoiceDelegate(PayChoiceEnum.Broke);
    }

    /// <summary>
    /// OK按钮
    /// </summary>
    public void OnOKButtonClick()
    {
        LogModule.LogAssert(this.payTollBySaleDelegate != null, "PayTollBySaleDelegate is null!");
        this.payTollBySaleDelegate();
    }

    /// <summary>
    /// 重置界面
    /// </summary>
    public override void ResetUIData()
    {
        // Writes the field, not the property, so labels and the OK button keep their last content
        // until the next Show.
        this.debt = 0;
        this.payChoiceDelegate = null;
    }

    /// <summary>
    /// Only the enabled flag is set here; Show recolours the button separately.
    /// </summary>
    private void SetBtnStatus(UIButton btn, bool isEnable)
    {
        btn.isEnabled = isEnable;
    }
}
