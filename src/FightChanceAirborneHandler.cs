/*
 * Moves the hero to a chance event's target tile. HandleDone is passed to heroBeh.Airborne as its
 * callback, while the tile layer's arrival step and the target tile's airborne effect run right
 * after the call.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceAirborneHandler : AbsFightMessageHandler {


    public FightChanceAirborneHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceAirborne s2CChanceAirborne = (S2CChanceAirborne)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceAirborne.PlayerIndex);





        heroBeh.Airborne(s2CChanceAirborne.TargetTileIndex, HandleDone);

        GetTileLayerBeh().ArriveDestination();

        // the tile airborn effect
        AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(s2CChanceAirborne.TargetTileIndex);
        tileBeh.OnAirBorn();
    }
}
