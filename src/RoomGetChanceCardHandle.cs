/*
 * Handles a chance card draw. On success it stores the card id, updates gold and asks the room
 * screen to show the card. When the display calls back, GainChanceCard saves the id into the slot
 * for the battle's mode. Failures are logged as exceptions.
 */
using System;
using protocol;
using zillionaire.module.enterRoom;
using zillionaire.module.enterRoom.scene;
using config;

public class RoomGetChanceCardHandle : IMessageHandler
{
    /// <summary>
    /// Kept between the reply and the callback, because GainChanceCard runs later, when the card
    /// display calls it.
    /// </summary>
    private string cardConfId;

    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CGetChanceCard cardRsp = recMes.Base as S2CGetChanceCard;
        switch (cardRsp.Status)
        {
            case ResponseCode.OK:
                {
                    //保存机会卡ID
                    cardConfId = cardRsp.CardConfigId;
                    DataModule.Instance().MySelfDAO.Gold = cardRsp.CurGold;
                    UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
                    if (room != null)
                    {
                        room.bottomAdd.UpdateBottom();
                        // GainChanceCard is only handed over here, so the id is saved only when a
                        // room window exists and invokes the callback.
                        room.chanceCardScript.ShowCard(cardRsp.CardConfigId, cardRsp.Status, GainChanceCard);
                    }
                }
                break;
            default:
                {
                    LogModule.LogException("Room GetChanceCard has ex!", null);
                    break;
                }
        }
    }

    /// <summary>
    /// Reads the mode from the current battle config rather than from the reply, so
    /// RoomModule.battleID must be set when the callback fires.
    /// </summary>
    private void GainChanceCard()
    {
        LogModule.LogAssert(!string.IsNullOrEmpty(cardConfId),"Gain Chance Card ID is " + cardConfId);
        string battleID = RoomModule.Instance().battleID;
        FightingBattleConfig battleConf = Config.Instance().GetFightingBattleConfig(battleID);

        switch (battleConf.ModelType)
        {
            // Computer and Training share the Low slot, so a card gained in those modes replaces
            // any stored low-mode card.
            case ModelType.Computer:
            case ModelType.Training:
            case ModelType.Low:
                {
                    DataModule.Instance().MySelfDAO.LowChanceCardId = cardConfId;
                    break;
                }
            case ModelType.Medium:
                {
                    DataModule.Instance().MySelfDAO.MediumChanceCardId = cardConfId;
                    break;
                }
            case ModelType.High:
                {
                    DataModule.Instance().MySelfDAO.HighChanceCardId = cardConfId;
                    break;
                }
            default:
                {
                    LogModule.LogException("Error Model Type: " + battleConf.ModelType, null);
                    break;
                }
        }
    }
}
