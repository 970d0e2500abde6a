/*
 * Loan confirmation popup. Start fills the player's total gold and diamonds. Show sets the loan
 * amount, which currency description appears, the loan-count text, the icons and the cost in the
 * chosen currency. LoanClick forwards the loan to the scene's pay-choice panel and hides the
 * popup.
 */
using config;
using UnityEngine;
using zillionaire.uicommon;

public class FightLoadPanel : MonoBehaviour
{
    private UIFightSceneBeh fightScene;

    public UILabel loanLabel;

    public UILabel totalGoldLabel;

    public UILabel totalDiamondLabel;

    public GameObject curGoldDes;
    public GameObject curDiamondDes;

    public UILabel loanCountLabel;

    public UILabel loanCostLabel;

    public UISprite loanTypeSprite;

    public UISprite ticketSprite;
    /// <summary>
    /// Currency icon widths applied in Show: 29 for gold, 33 for diamond.
    /// </summary>
    private readonly int goldSize = 29;

    private readonly int diamondWidth = 33;

    private void Start()
    {
        fightScene = UIFightSceneBeh.Instance();
        totalGoldLabel.text = zillionaire.uicommon.UIZillionaireCommon.GetFormatNumber(DataModule.Instance().MySelfDAO.Gold);
        totalDiamondLabel.text = zillionaire.uicommon.UIZillionaireCommon.GetFormatNumber(DataModule.Instance().MySelfDAO.Diamond);
    }

    /// <summary>
    /// goldLoan alone picks gold or diamond for the text, icons and cost; when it is false the
    /// diamond branch runs whatever diamondLoan says. diamondLoan only toggles the diamond
    /// description.
    /// </summary>
    public void Show(bool goldLoan,bool diamondLoan, int loanMoney, float discount)
    {
        loanLabel.text = FightModule.GetMoneyString(loanMoney); 
        curGoldDes.SetActive(goldLoan);
        curDiamondDes.SetActive(diamondLoan);

        int goldLoanTimes = FightModule.Instance().GoldLoanTimes;
        int diamondLoanTimes = FightModule.Instance().DiamondLoanTimes;

        // Translated text with "#" replaced by the loan count of the chosen currency.
        loanCountLabel.text = goldLoan ? Config.GetTranslateDescription("7010019").Replace("#", goldLoanTimes.ToString()) : Config.GetTranslateDescription("7010020").Replace("#", diamondLoanTimes.ToString());
        loanTypeSprite.spriteName = goldLoan ? "Common04_Icon_Gold" : "Common04_Icon_Diamond";
        loanTypeSprite.width = goldLoan ? goldSize : diamondWidth;

        if (goldLoan)
        {
            // discount is the fraction taken off the gold cost, truncated to an int, e.g. a base
            // of 1000 with discount 0.2 gives (int)(1000 × 0.8) = 800. The diamond cost gets no
            // discount.
            int goldCost = (int)(FightModule.CalculateGoldByCash(loanMoney) * (1 - discount));
            loanCostLabel.text = goldCost.ToString();
        }
        else
        {
            int diamondCost = FightModule.CalculateDiamondByCash(loanMoney);
            loanCostLabel.text = diamondCost.ToString();
        }

        ticketSprite.spriteName = goldLoan ? "Battle0206_Icon_LoanGold" : "Battle0206_Icon_LoanDiamond";
        // Resizes the ticket sprite to the native size of the newly chosen image.
        ticketSprite.MakePixelPerfect();
    }

    public void CloseClick()
    {
        gameObject.SetActive(false);
    }


    public void LoanClick()
    {
        // fightScene is set in Start; until then a click does nothing and the popup stays open.
        if (fightScene != null)
        {
            fightScene.payChoicePanelBeh.Loan();
            gameObject.SetActive(false);
        }
    }
}
