/*
 * Handles the fight-start reply: it caches the fight snapshot, deducts ticket costs, and moves
 * from the room window or the AI window into the fight.
 */
using UnityEngine;
using protocol;
using zillionaire.module.common;  

/// <summary>
/// 准备开战成功
/// </summary>
public class RoomStartFightHandler:IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage tm = (ReceiverMessage)message;
        S2CStartFight msg = (S2CStartFight)tm.Base;
        LogModule.Log(ThriftTools.ThriftToString(msg));

        FightModule.Instance().CacheFightSnapshootData(msg.SnapshootDTO, -1, -1);

        // Only costs the server marked as set are deducted; an unset field subtracts 0.
        DataModule.Instance().MySelfDAO.BlueTicketNum -= msg.__isset.blueTicketCost ? msg.BlueTicketCost : 0;
        DataModule.Instance().MySelfDAO.RedTickeyNum -= msg.__isset.redTicketCost ? msg.RedTicketCost : 0;
        DataModule.Instance().MySelfDAO.CreatRoomTicketNum -= msg.__isset.createRoomTicketCost ? msg.CreateRoomTicketCost : 0;

        // From here on the prop gold counts as spent, so ResetData no longer refunds it.
        RoomModule.Instance().quitCanAddPropCost = false;

        UIRoomScene currentWindow = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
        zillionaire.module.enterRoom.UIFightAIScript ai = WindowManagerBeh.Instance().GetCurrentUIWindow<zillionaire.module.enterRoom.UIFightAIScript>();
        if (currentWindow != null)
        {
            // The room scene is preferred; the AI window is used only when no room scene is
            // current.
            currentWindow.EnterFightScene();
        }
        else if(ai != null)
        {
            ai.EnterFight();
        }
    }
}
