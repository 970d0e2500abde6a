/*
 * Moves the hero by the distance the chance event gives, and ends the handler only when the move
 * calls back.
 */
using protocol;
using UnityEngine;

public class FightChanceMoveHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceMove message = (S2CChanceMove)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);

        heroBeh.Move(message.Distance, 2, HandleDone);

        
    }
}
