/*
 * Lets the player cover a debt with a gold or diamond loan. Show writes each currency's cost for
 * the debt, enables each loan button only when FightModule allows that loan, stores three
 * callbacks and activates the panel. Every button just calls its stored callback, and none of them
 * hides the panel.
 */
using UnityEngine;

public class FightLoanPanelBeh : MonoBehaviour
{
    public delegate void FightGoldLoanDelegate();

    public delegate void FightDiamondLoanDelegate();

    public delegate void FightCloseLoanDelegate();

    private FightGoldLoanDelegate goldLoanDelegate;

    private FightDiamondLoanDelegate diamondLoanDelegate;

    private FightCloseLoanDelegate closeLoanDelegate;

    public UILabel costGoldLabel;

    public UILabel costDiamondLabel;

    public UIButton goldLoanButton;

    public UIButton diamondLoanButton;

    public void Show(int debt,FightGoldLoanDelegate goldDele, FightDiamondLoanDelegate diamondDele,FightCloseLoanDelegate closeLoanDele)
    {
        costGoldLabel.text = FightModule.CalculateGoldByCash(debt).ToString();
        costDiamondLabel.text = FightModule.CalculateDiamondByCash(debt).ToString();

        // A disallowed loan keeps its button visible with its cost shown, only disabled.
        goldLoanButton.isEnabled = FightModule.Instance().CouldGoldLoan(debt);
        diamondLoanButton.isEnabled = FightModule.Instance().CouldDiamondLoan(debt);

        goldLoanDelegate = goldDele;
        diamondLoanDelegate = diamondDele;
        closeLoanDelegate = closeLoanDele;
        gameObject.SetActive(true);
    }

    public void OnGoldLoanButtonClick()
    {
        LogModule.LogAssert(goldLoanDelegate != null, "GoldLoanDelegate is null");
        goldLoanDelegate();
    }

    public void OnDiamondLoanButtonClick()
    {
        LogModule.LogAssert(diamondLoanDelegate != null, "DiamondLoanDelegate is null");
        diamondLoanDelegate();
    }

    /// <summary>
    /// Cancelling is also reported through a callback; hiding the panel is left to that callback.
    /// </summary>
    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(closeLoanDelegate != null, "CloseLoanDelegate is null");
        closeLoanDelegate();
    }
}
