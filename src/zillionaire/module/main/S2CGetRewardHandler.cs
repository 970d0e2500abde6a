/*
 * Applies a claimed reward. It removes the claimed mail and overwrites the player's currencies,
 * tickets, card ids and cheap-draw cost with the server's values. It adds any heroes, dice and
 * items sent, then refreshes the main window's reward list and bottom bar. The claimed mail's id
 * is not taken from the reply; it comes from MainModule.RewardId, which must already hold that
 * mail's id.
 */
using UnityEngine;
using protocol;
using zillionaire.module.main;
namespace zillionaire.module.main
{
    public class S2CGetRewardHandler : IMessageHandler
    {

        public S2CGetRewardHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CGetReward rsp = (S2CGetReward)receiverMessage.Base;

            // The same RewardId is passed to the window below, so the data and the window remove
            // the same entry.
            DataModule.Instance().MyMailDAO.DeleteMail(MainModule.Instance().RewardId);

            // These are absolute values from the server; they replace the local counts rather than
            // add to them.
            DataModule.Instance().MySelfDAO.Clover = rsp.Clover;
            DataModule.Instance().MySelfDAO.Gold = rsp.Gold;
            DataModule.Instance().MySelfDAO.Diamond = rsp.Diamond;
            DataModule.Instance().MySelfDAO.LeftActivity = rsp.LeftActivity;
            DataModule.Instance().MySelfDAO.KeyNum = rsp.KeyNum;
            DataModule.Instance().MySelfDAO.BlueTicketNum = rsp.BlueTicketNum;
            DataModule.Instance().MySelfDAO.RedTickeyNum = rsp.RedTicketNum;
            DataModule.Instance().MySelfDAO.LowChanceCardId = rsp.LowChanceCardId;
            DataModule.Instance().MySelfDAO.MediumChanceCardId = rsp.MediumChanceCardId;
            DataModule.Instance().MySelfDAO.HighChanceCardId = rsp.HighChanceCardId;
            DataModule.Instance().MySelfDAO.CheapDrawMoney = rsp.CheapDrawMoney;

            // Each collection is skipped when it is null, so a reward without heroes, dice or
            // items adds nothing of that kind.
            if (rsp.Heros != null)
            {
                foreach (HeroDTO _dto in rsp.Heros)
                {
                    DataModule.Instance().MyHeroDAO.AddHero(_dto);
                }
            }

            if (rsp.Dices != null)
            {
                foreach (DiceDTO _dto in rsp.Dices)
                {
                    DataModule.Instance().MyDiceDAO.AddDice(_dto);
                }
            }

            if (rsp.Items != null)
            {
                foreach (ItemDTO _dto in rsp.Items)
                {
                    DataModule.Instance().MyItemDAO.AddItem(_dto);
                }
            }


            UIMainScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>();

            if(UIScript != null)
            {
                UIScript.GetRewardRsp(MainModule.Instance().RewardId);
                UIScript.bottomAddScript.UpdateBottom();
            }

        }



     
    	
    	
    }


}
