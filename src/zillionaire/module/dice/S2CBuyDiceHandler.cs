/*
 * Applies a buy-dice server reply. On OK it stores the new diamond and gold totals, adds the
 * bought dice at level 1 and makes it the used dice, then refreshes the dice window if that window
 * is current. Any other status is only logged.
 */
using UnityEngine;
using protocol;
using zillionaire.common;
using zillionaire.ui.dice;

namespace zillionaire.module.dice
{
  public class S2CBuyDiceHandler : IMessageHandler
  {
    public void HandleMessage(AbsMessage Message)
    {
      ReceiverMessage receiverMessage = Message as ReceiverMessage;
      S2CBuyDice response = receiverMessage.Base as S2CBuyDice;
      UIDiceScript uiDice = WindowManagerBeh.Instance().GetCurrentUIWindow<UIDiceScript>();

      switch (response.Status)
      {
        case ResponseCode.OK:
          // This is read before UseDiceId is overwritten below, so the window receives the
          // previously used dice's config alongside the bought one.
          string previewConfigId = DataModule.Instance().MyDiceDAO.GetDice(DataModule.Instance().MySelfDAO.UseDiceId).ConfigId;
          DataModule.Instance().MySelfDAO.Diamond = response.Diamond;
          DataModule.Instance().MySelfDAO.Gold = response.Gold;

          DiceDTO newDice = new DiceDTO();
          newDice.Id = response.DiceId;
          newDice.Level = 1;
          newDice.ConfigId = DiceModule.Instance().BuyDiceConfigId;

          DataModule.Instance().MyDiceDAO.AddDice(newDice);
          DataModule.Instance().MySelfDAO.UseDiceId = response.DiceId;
          if (uiDice != null)
          {
            uiDice.DiceBuyRsp(previewConfigId,DiceModule.Instance().BuyDiceConfigId);
            uiDice.bottomAddScript.UpdateBottom();
          }

          break;
        default:
          LogModule.Log("S2CBuyDiceHandler Error");
          break;
      }
    }
  }
}
