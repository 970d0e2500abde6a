/*
 * Restores both heroes to the given cash and asset totals, removing every tile they hold, and
 * completes within Start itself. The NPC is reset before the rookie.
 */
using UnityEngine;
using config;
using protocol;

// 重置Action
public class ResetAction : AbsTeachingAction
{
    private int npcCash;
    private int npcAsset;

    private int rookieCash;
    private int rookieAsset;

    public ResetAction(AbsTeaching teaching, int npcCash, int npcAsset, int rookieCash, int rookieAsset) : base(teaching)
    {
        // All four totals must be zero or more.
        LogModule.LogAssert(npcCash >= 0 && npcAsset >= 0 && rookieCash >= 0 && rookieAsset >= 0,
            "Error Reset Data: " + npcCash + " " + npcAsset + " " + rookieCash + " " + rookieAsset);

        this.npcCash = npcCash;
        this.npcAsset = npcAsset;

        this.rookieCash = rookieCash;
        this.rookieAsset = rookieAsset;
    }

    public override void Start()
    {
        ResetHero(RookieModule.Instance().GetNPC(), npcCash, npcAsset);
        ResetHero(RookieModule.Instance().GetRookie(), rookieCash, rookieAsset);

        HandleDone();
    }

    private void ResetHero(HeroBeh hero, int cash, int asset)
    {
        LogModule.LogAssert(null != hero, "Hero is NULL");

        // Each tile's group buff is removed before the tile is destroyed.
        foreach (AbsBuildTileBeh tile in hero.holdTileBehDict.Values)
        {
            if (tile.ContainsBuff(TileTollBuffType.Group))
            {
                tile.RemoveBuff(TileTollBuffType.Group);
            }

            tile.Destroy();
        }

        // Cleared after the loop, so the dictionary is not altered while it is being enumerated.
        hero.holdTileBehDict.Clear();
        hero.Airborne(0);

        hero.SetCash(cash);
        hero.SetAsset(asset);
        // Refreshed after both values are set, so the display shows the new totals.
        hero.UpdateCashAndAssetDisplay();
    }
}
