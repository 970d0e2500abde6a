/*
 * Applies an embed confirmation to local data using the ids HeroCardModule kept from the request,
 * since the reply's fields are not read, then refreshes the hero card window if it is current.
 */
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CEmbedHeroHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CEmbedHero s2cEmbedHero = (protocol.S2CEmbedHero)rMessage.Base;

            UIHeroCardScript ui = WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>();
            DataModule.Instance().MyHeroDAO.DeleteHero(HeroCardModule.Instance().EmbedHeroId);
            DataModule.Instance().MyTaskDAO.AlbumConfigId.Add(HeroCardModule.Instance().EmbedConfigId);
            // The counter slot is chosen by the Quality of EmbedConfigId's album config.
            DataModule.Instance().MyTaskDAO.AlbumedCounter[config.Config.Instance().GetAlbumConfig(HeroCardModule.Instance().EmbedConfigId).Quality] += 1;
            if (ui != null)
            {
                ui.EmbedHeroRsp(HeroCardModule.Instance().EmbedConfigId, HeroCardModule.Instance().EmbedHeroId);
            }
        }
    }
}
