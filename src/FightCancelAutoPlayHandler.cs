/*
 * Turns auto-play off for the player in an S2CCancelAutoPlay message and, for the local player
 * only, updates the auto-play panel. Like the auto-play handler it is a plain IMessageHandler and
 * never calls HandleDone.
 */
using Thrift.Collections;
using protocol;
using config;


public class FightCancelAutoPlayHandler : IMessageHandler {


    public FightCancelAutoPlayHandler() {

    }




    public void HandleMessage(AbsMessage message) {

        ReceiverMessage revMessage = (ReceiverMessage)message;

        S2CCancelAutoPlay s2CCancelAutoPlay = (S2CCancelAutoPlay)revMessage.Base;
        HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(s2CCancelAutoPlay.PlayerIndex);

        heroBeh.AutoPlay(false);

        if (s2CCancelAutoPlay.PlayerIndex == FightModule.Instance().MyPlayerIndex) {
            UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();
            fightSceneBeh.autoPlayPanelBeh.CancelAuto(s2CCancelAutoPlay.PlayerIndex);
        }
    }
}
