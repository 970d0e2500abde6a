/*
 * Turns on auto-play for the player in an S2CAutoPlay message. It implements IMessageHandler
 * directly instead of deriving from AbsFightMessageHandler, so it never calls HandleDone or
 * touches FightModule.IsHandling.
 */
using Thrift.Collections;
using protocol;
using config;

public class FightAutoPlayHandler : IMessageHandler {


    public FightAutoPlayHandler() {

    }


    public void HandleMessage(AbsMessage message) {

        ReceiverMessage revMessage = (ReceiverMessage)message;

        S2CAutoPlay s2CAutoPlay = (S2CAutoPlay)revMessage.Base;
        HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(s2CAutoPlay.PlayerIndex);
        heroBeh.AutoPlay(true);

        if (s2CAutoPlay.PlayerIndex == FightModule.Instance().MyPlayerIndex) {

            UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();
            fightSceneBeh.CloseCurOperatePanel();
            fightSceneBeh.CloseTilePanel();

            fightSceneBeh.autoPlayPanelBeh.Show(s2CAutoPlay.PlayerIndex);

            // Only when the hero's state machine is currently in operateState is that state
            // switched to auto-play; in any other state only the panels change.
            if (heroBeh.heroStateMachine.curState == heroBeh.heroStateMachine.operateState) {
                heroBeh.heroStateMachine.operateState.AutoPlay();
            }
        }
    }
}
