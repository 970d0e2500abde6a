/*
 * Loads the rookie fight scene. Once it is loaded, starts the fight with the rookie module's
 * players, opens the fight UI for P2, blocks tile touches and starts the rookie module.
 */
using protocol;
using UnityEngine;

public class RookieLoadingSceneBeh : FightLoadingSceneBeh
{
    protected override string LoadSceneName
    {
        get
        {
            // Reading the scene name also clears isRookieFight.
            if (RoomModule.Instance().isRookieFight)
            {
                RoomModule.Instance().isRookieFight = false;
            }
            return "RookieFightScene";
        }
    }

    protected override void LoadDoneCallback()
    {
        Fight2dSceneBeh.Instance().StartFight("302", RookieModule.Instance().GetPlayerDTOList(), null);
        UIRookieFightSceneBeh.Instance().StartFight(PlayerEnum.P2, FightModule.Instance().heroDict);
        UIRookieFightSceneBeh.Instance().uiCamera.enabled = true;
        TileLayerBeh.Instance().IsAllowedTouch = false;
        GameBeh.Instance().PlayFightBackgroundMusic(FightModule.Instance().FightMapConf.PreBackgroundMusic, true);
        RookieModule.Instance().Start();
    }
}
