/*
 * Shows an ability effect for an attribute-buff message by mapping its AbilityConfigId to one
 * ability-panel animation, then ends the handling step with HandleDone.
 */
using UnityEngine;
using protocol;
using config;
using System.Collections.Generic;

public class FightAttrBuffHandler : AbsFightMessageHandler {
    private static Dictionary<string, int> gm;

    public FightAttrBuffHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {
        S2CAttrBuff s2CAttrBuff = (S2CAttrBuff)revMessage.Base;

        FightAbilityPanelBeh abilityPanel = UIFightSceneBeh.Instance().abilityPanel;

        // Ids other than the three listed fall to default and show nothing; HandleDone still runs.
        switch (s2CAttrBuff.AbilityConfigId) {
            case "1002":
                abilityPanel.ShowGambleAbility();
                break;
            case "1004":
                abilityPanel.ShowGoldCardAbility();
                break;
            case "1006":
                abilityPanel.ShowDiceAbility();
                //当[15盘游戏]播放骰子使用技能时的语音
                FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.DiceAbility);
                break;

            default:
                break;
        }

        HandleDone();
    }
}
