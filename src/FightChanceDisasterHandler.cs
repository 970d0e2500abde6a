/*
 * Applies a disaster chance to the listed tiles. For each DisasterLandList entry a disaster
 * TileTollBuff is built from the event config, with Times from Content and LeftRound from
 * Available, added to the build tile and followed by the event effect; the event sound plays once
 * if configured, then HandleDone ends the step.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceDisasterHandler : AbsFightMessageHandler {


    public FightChanceDisasterHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceDisaster s2CChanceDisaster = (S2CChanceDisaster)revMessage.Base;

        FightingEventConfing fightingEventConfing = Config.Instance().GetFightEventConfig(s2CChanceDisaster.EventId);

        foreach (ChanceDisasterDTO disasterDTO in s2CChanceDisaster.DisasterLandList) {

            AbsBuildTileBeh buildTileBeh = GetTileLayerBeh().GetBuildTileBeh(disasterDTO.TileIndex);

            TileTollBuff tileTollBuff = new TileTollBuff();
            tileTollBuff.EventId = s2CChanceDisaster.EventId;
            tileTollBuff.BuffType = TileTollBuffType.Disaster;
            tileTollBuff.Times = fightingEventConfing.Content;
            tileTollBuff.LeftRound = Config.Instance().GetFightEventConfig(s2CChanceDisaster.EventId).Available;

            buildTileBeh.AddBuff(tileTollBuff);

            // on chance scenic gfx
            buildTileBeh.OnChanceGFX(s2CChanceDisaster.EventId);
        }

        // An empty DisasterLandList skips the loop but still plays the sound and ends the step.
        if (!string.IsNullOrEmpty(fightingEventConfing.EventSound)) {
            FightModule.Instance().PlaySound(fightingEventConfing.EventSound);
        }





        HandleDone();
    }
}
