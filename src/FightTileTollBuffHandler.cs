/*
 * Applies a server update of toll buffs on building tiles. It first removes the listed buffs from
 * each tile in the remove map, then adds one buff to each tile in the add map, and then finishes.
 * Either map may be null and is then skipped.
 */
using System.Collections.Generic;

using config;

public class FightTileTollBuffHandler : AbsFightMessageHandler
{
    public FightTileTollBuffHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CTileTollBuff resp = (protocol.S2CTileTollBuff)revMessage.Base;
        if (resp.RemoveTileBuffMap != null)
        {
            // Keys are copied to a list so the tiles can be visited by index. Each key must name
            // an AbsBuildTileBeh, or the cast throws.
            List<int> removeTileIndexList = new List<int>(resp.RemoveTileBuffMap.Keys);
            for (int i=0;i<removeTileIndexList.Count;++i)
            {
                int tileIndex = removeTileIndexList[i]; 
                AbsBuildTileBeh tile = (AbsBuildTileBeh)GetTileLayerBeh().GetTileBeh(tileIndex);
                tile.RemoveBuffList(resp.RemoveTileBuffMap[tileIndex]);
            }
        }

        // Removals run before additions for any tile that appears in both maps.
        if (resp.AddTileBuffMap != null)
        {
            List<int> tileIndexList = new List<int>(resp.AddTileBuffMap.Keys);
            for (int i=0;i<tileIndexList.Count;++i)
            {
                int tileIndex = tileIndexList[i]; 
                AbsBuildTileBeh tile = (AbsBuildTileBeh)GetTileLayerBeh().GetTileBeh(tileIndex);
                protocol.TileTollBuff tileBuff = resp.AddTileBuffMap[tileIndex];
                tile.AddBuff(tileBuff);
            }
        }
        HandleDone();
    }
}
