/*
 * Applies a dice level-up server reply. On OK it stores the new diamond and gold totals and sets
 * the server's level on the dice matched by the config id that DiceModule holds. It then refreshes
 * the dice window if that window is current. Other statuses are only logged.
 */
using UnityEngine;
using protocol;
using zillionaire.common;
using zillionaire.ui.dice;

namespace zillionaire.module.dice
{
  public class S2CUpgradeLevelHandler : IMessageHandler
  {
    public void HandleMessage(AbsMessage Message)
    {
      ReceiverMessage receiverMessage = Message as ReceiverMessage;
      S2CUpgradeLevel response = receiverMessage.Base as S2CUpgradeLevel;
      UIDiceScript uiDice = WindowManagerBeh.Instance().GetCurrentUIWindow<UIDiceScript>();

      switch (response.Status)
      {
        case ResponseCode.OK:
          DataModule.Instance().MySelfDAO.Diamond = response.Diamond;
          DataModule.Instance().MySelfDAO.Gold = response.Gold;

          DataModule.Instance().MyDiceDAO.SetDiceLevel(DiceModule.Instance().LevelUpConfigId, response.Level);

          // If the dice window is not current, the stored data is still updated; only the refresh
          // is skipped.
          if (uiDice != null)
          {
            uiDice.DiceLevelUpRsp(DiceModule.Instance().LevelUpConfigId);
            uiDice.bottomAddScript.UpdateBottom();
          }

          break;
        default:
          LogModule.Log("S2CUpgradeLevel Error");
          break;
      }
    }
  }
}
