/*
 * Applies a fusion reply: every hero id queued in StrengthenList is deleted, the main hero takes
 * the reply's experience and level, and gold is set to the reply's total.
 */
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CFusionHeroHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CFusionHero s2cFusionHero = (protocol.S2CFusionHero)rMessage.Base;

            foreach (string HeroID in HeroCardModule.Instance().StrengthenList)
            {
                DataModule.Instance().MyHeroDAO.DeleteHero(HeroID);
            }

            DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().MainId).Exp = s2cFusionHero.Exp;
            DataModule.Instance().MyHeroDAO.GetHeroById(HeroCardModule.Instance().MainId).Level = s2cFusionHero.Level;
            DataModule.Instance().MySelfDAO.Gold = s2cFusionHero.Gold;
            UIHeroCardScript ui = WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>();

            if(ui != null)
            {
                ui.FusionRsp(s2cFusionHero.Exp, s2cFusionHero.Level, s2cFusionHero.Item);
                ui.bottomAddScript.UpdateBottom();
            }
            // Cleared last, after FusionRsp has run, so the queue is empty for the next fusion
            // whether or not the window was open.
            HeroCardModule.Instance().StrengthenList.Clear();
        }
    }
}
