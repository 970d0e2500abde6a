/*
 * Records the equipped hero from HeroCardModule's EquipId in the player's data and, if the hero
 * card window is current, passes it the old and new ids and refreshes its bottom bar.
 */
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CEquipHeroHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CEquipHero s2cEquipHero = (protocol.S2CEquipHero)rMessage.Base;

            UIHeroCardScript ui = WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>();
            // Captured before the overwrite so the window can receive both ids.
            string OldHero = DataModule.Instance().MySelfDAO.HeroId;
            DataModule.Instance().MySelfDAO.HeroId = HeroCardModule.Instance().EquipId;

            if (ui != null)
            {
                ui.ChangeHeroCardRsp(OldHero,HeroCardModule.Instance().EquipId);
                ui.bottomAddScript.UpdateBottom();
            }
        }
    }
}
