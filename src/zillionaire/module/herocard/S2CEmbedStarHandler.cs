/*
 * Reconciles the pending star task list with the tasks the server reports as finished, then
 * records the finished ones and refreshes the window, or reports failure when none finished.
 */
using System;
using zillionaire.component;
using UnityEngine;
using zillionaire.command;
using zillionaire.core;

namespace zillionaire.module.herocard
{
    public class S2CEmbedStarHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rMessage = (ReceiverMessage)Message;
            protocol.S2CEmbedStar s2cEmbedStar = (protocol.S2CEmbedStar)rMessage.Base;

            UIHeroCardScript ui = WindowManagerBeh.Instance().GetCurrentUIWindow<UIHeroCardScript>();

            // Entries the server did not confirm are blanked rather than removed, so the list
            // keeps its length and positions; e.g. [a, b, ""] with finished [b] becomes ["", b,
            // ""].
            for (int i = 0; i < HeroCardModule.Instance().CanStarTaskList.Count; i++)
            {
                if (!HeroCardModule.Instance().CanStarTaskList[i].Equals(string.Empty))
                {
                    if (!s2cEmbedStar.FinishedTaskConfigIds.Contains(HeroCardModule.Instance().CanStarTaskList[i]))
                    {
                        HeroCardModule.Instance().CanStarTaskList[i] = string.Empty;
                    }
                }
            }

            if (s2cEmbedStar.FinishedTaskConfigIds.Count > 0)
            {
                // The counter grows by the reply's id count under the Quality of StarAlbumId's
                // album config; the loop below adds the surviving ids themselves to FinishedTasks.
                DataModule.Instance().MyTaskDAO.FinishedTaskCounter[config.Config.Instance().GetAlbumConfig(HeroCardModule.Instance().StarAlbumId).Quality] += s2cEmbedStar.FinishedTaskConfigIds.Count;
                for (int i = 0; i < HeroCardModule.Instance().CanStarTaskList.Count; i++)
                {
                    if (!HeroCardModule.Instance().CanStarTaskList[i].Equals(string.Empty))
                    {
                        DataModule.Instance().MyTaskDAO.FinishedTasks.Add(HeroCardModule.Instance().CanStarTaskList[i]);
                    }
                }
                if (ui != null)
                {
                    ui.StarHeroRsp(HeroCardModule.Instance().StarAlbumId, HeroCardModule.Instance().CanStarTaskList);
                    // This refresh uses EmbedConfigId, not StarAlbumId.
                    ui.ResetEmbedCardPanel(HeroCardModule.Instance().EmbedConfigId);
                }
            }
            else
            {
                if (ui != null)
                {
                    ui.StarHeroFailRsp();
                }
            }
        }
    }
}
