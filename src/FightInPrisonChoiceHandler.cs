/*
 * Handles the in-prison choice. Every hero shows a translated prompt, and other players' messages
 * finish at once. For the local player, it works out a discounted price with a configured formula
 * and waits on the choice panel. The message ends only when the player picks, and the pick is sent
 * before finishing.
 */
using System;

public class FightInPrisonChoiceHandler : AbsFightMessageHandler
{
    public FightInPrisonChoiceHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
		LogModule.Log ("in prison choice!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
        var msg = (protocol.S2CInPrisonChoice)revMessage.Base;
        HeroBeh heroBeh = FightModule.Instance()
            .GetCurSelectedHeroBeh(msg.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(
            config.Config.GetTranslateDescription("TYY10002"), 15f));

        if (msg.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            HandleDone();
        } else {
            curOperatePanelBeh = GetUIFightSceneBeh().inPrisonChoicePanelBeh;

            AbsTileBeh tileBeh = GetTileLayerBeh()
                .GetTileBeh(heroBeh.CurTileIndex);

            // The formula can use the tile's cost as SpecialPrice, the hero's discount as
            // specialDiscount, and int(), which keeps only the integer part of a scalar.
            YAMP.Parser.AddCustomConstant("SpecialPrice", tileBeh.fightingPointConfig.Cost);
            YAMP.Parser.AddCustomConstant("specialDiscount", heroBeh.SpecialDiscount);
            YAMP.Parser.AddCustomFunction("int",
                (v) => {
                    return new YAMP.ScalarValue(
                        ((YAMP.ScalarValue)v).IntValue);
                }
            );
            
			var parser = YAMP.Parser.Parse(config.Config.Instance().GetFightUnit("specialCost").Formula);
			double val = ((YAMP.ScalarValue)parser.Execute()).Value; 
			
			// Math.Round rounds halves to even, so 2.5 gives 2. With Cost 1000 and a formula
			// result of 199.6, specialCost is 200 and realPrice is 800.
			int specialCost = (int)Math.Round(val);
            
			int realPrice = (int)(tileBeh.fightingPointConfig.Cost - specialCost);
			
			((FightInPrisonChoicePanelBeh)curOperatePanelBeh).Show((int)tileBeh.fightingPointConfig.Cost, realPrice,
                OnInPrisonChoiceDelegate);
			
        }
    }

    private void OnInPrisonChoiceDelegate(protocol.ChoiceInPrison choice)
    {
        FightModule.Instance().ChooseInPrison(choice);
        HandleDone();
    }
}
