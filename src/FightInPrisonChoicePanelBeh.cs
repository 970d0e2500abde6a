/*
 * Offers the local hero three ways out of prison: roll dice, pay the ransom or use a bail card.
 * Each choice is reported to the callback as a ChoiceInPrison value. Show enables paying only when
 * the hero's cash covers the cost and the card only when the hero holds card id "3", and masks
 * each disabled option.
 */
using protocol;

public class FightInPrisonChoicePanelBeh : AbsOperatePanelBeh
{
    public delegate void FightInPrisonChoiceDelegate(ChoiceInPrison choice);

    public UIButton payRansomButton;
    public UIButton useBailCardButton;
    public UISprite holdSprite;

    public UISprite payBGSprite, holdBGSprite;

    public UISprite payMask;
    public UISprite cardMask;

    public UILabel ransomLabel;
    public UILabel savedLabel;
    public UILabel titleLabel;

    private FightInPrisonChoiceDelegate inPrisonChoiceDelegate;

    void Awake()
    {
        config.FightingMapConfig map = FightModule.Instance().FightMapConf;
        // The title is read from the fight map config once, in Awake, using the map current when
        // the panel first wakes.
        titleLabel.text = config.Config.GetTranslateDescription(map.EscapePrisonTitle);

    }
    public void Show(int cost, int savedCost, FightInPrisonChoiceDelegate dele)
    {
        HeroBeh hero = FightModule.Instance().GetMySelfHeroBeh();
        // Cash equal to the cost is enough, e.g. cash 500 with cost 500 enables paying.
        payRansomButton.isEnabled = hero.Cash >= cost;
        useBailCardButton.isEnabled = hero.HoldCardID == "3";
        // Depends on the enabled state set just above, so it must stay after that line.
        holdSprite.spriteName =useBailCardButton.isEnabled? "S_BailCardComplete":"BattleRoom_Icon_CardEquipedDark" ;
         

        payMask.gameObject.SetActive(!payRansomButton.isEnabled);
        cardMask.gameObject.SetActive(!useBailCardButton.isEnabled);

        ransomLabel.text = FightModule.GetMoneyString(cost);
        savedLabel.text = "(" + FightModule.GetMoneyString(savedCost) + ")";

        Show();

        // The callback is checked and stored after Show(), so it must be set before any button can
        // be clicked.
        LogModule.LogAssert(dele != null, "FightInPrisonChoiceDelegate is null");
        inPrisonChoiceDelegate = dele;
    }

    public void OnRollDiceButtonClick()
    {
        // Rolling the dice has no enable check here and is always reported.
        LogModule.LogAssert(inPrisonChoiceDelegate != null, "InPrisonChoiceDelegate is null");
        inPrisonChoiceDelegate(ChoiceInPrison.ThrowDice);
    }

    public void OnPayRansomButtonClick()
    {
        LogModule.LogAssert(inPrisonChoiceDelegate != null, "InPrisonChoiceDelegate is null");
        inPrisonChoiceDelegate(ChoiceInPrison.PayRansom);
    }

    public void OnUseBailCardButtonClick()
    {
        LogModule.LogAssert(inPrisonChoiceDelegate != null, "InPrisonChoiceDelegate is null");
        inPrisonChoiceDelegate(ChoiceInPrison.BailCard);
    }
}
