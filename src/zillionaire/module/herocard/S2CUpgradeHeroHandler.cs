/*
 * Applies an upgrade reply: the returned hero is added, every hero id in StrengthenMixGroup is
 * deleted as used material, gold is set from the reply, and the window is refreshed if it is
 * current.
 */
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CUpgradeHeroHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CUpgradeHero s2cUpgradeHero = (protocol.S2CUpgradeHero)rMessage.Base;

            DataModule.Instance().MyHeroDAO.AddHero(s2cUpgradeHero.Hero);
            for (int i = 0; i < HeroCardModule.Instance().StrengthenMixGroup.Length; i++)
            {
                DataModule.Instance().MyHeroDAO.DeleteHero(HeroCardModule.Instance().StrengthenMixGroup[i]);
            }

            DataModule.Instance().MySelfDAO.Gold = s2cUpgradeHero.Gold;

            UIHeroCardScript ui = WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>();
            if (ui != null)
            {
                ui.StrengthenMixRsp(s2cUpgradeHero.Hero);
                ui.bottomAddScript.UpdateBottom();
            }

            // Slots are blanked rather than the array resized, so StrengthenMixGroup keeps its
            // length for the next selection; this runs after StrengthenMixRsp, which still sees
            // the used ids.
            for (int i = 0; i < HeroCardModule.Instance().StrengthenMixGroup.Length; i++)
            {
                HeroCardModule.Instance().StrengthenMixGroup[i] = string.Empty;
            }
        }
    }
}
