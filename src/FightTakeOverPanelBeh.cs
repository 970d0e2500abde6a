/*
 * Plays the takeover animation for a board tile: a sprite of the tile's buildings flies from one
 * player's info panel to the centre, changes colour, and flies out toward the other player's
 * panel. Show converts both heroes' animation points into local positions by moving point to each
 * in turn, sets the fly-in tweens, shows the panel and starts the light-sweep animation. The
 * Disappear coroutine recolours the buildings after the fly-in and replays the tweens reversed
 * after the sweep, while StopDis, invoked 3 s after Show, ends that coroutine and runs the
 * delegate.
 */
using config;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Thrift.Collections;
using zillionaire.uicommon;
using protocol;
using UnityEngine;

public class FightTakeOverPanelBeh : AbsOperatePanelBeh
{
    public GameObject point;
    public UISprite takeOverSprite;
    public UITexture liuguang;
    public UISprite tile01;
    public UISprite tile02;
    public UISprite tile03;
    public UISprite flagSprite;

    private Vector3 fromPlayerPointPos = Vector3.zero;
    private Vector3 toPlayerPointPos = Vector3.zero;

    private TweenAlpha spriteAlpha;
    private TweenPosition spritePos;
    private TweenScale spriteScale;

    private Dictionary<BuildLevel, UISprite> takeoverBuildDic = new Dictionary<BuildLevel, UISprite>();


    /// <summary>
    /// Maps each displayed building level to the sprite that draws it, filled on first access.
    /// Level1 and Level3 share tile02, so when both are shown the later Level3 name overwrites the
    /// pole sprite while the Level1 flag stays visible.
    /// </summary>
    private Dictionary<BuildLevel, UISprite> TakeOverBuildDic
    {
        get{
            if (takeoverBuildDic.Count == 0) {
                takeoverBuildDic.Add(BuildLevel.Level1, tile02);
                takeoverBuildDic.Add(BuildLevel.Level2, tile01);
                takeoverBuildDic.Add(BuildLevel.Level3, tile02);
                takeoverBuildDic.Add(BuildLevel.Level4, tile03);
            }
            return takeoverBuildDic;
        }
    }

    private PlayerEnum takeoverPlayerIdx;
    private int tileIdx;
    private FightTakeOverDelegate takeoverDele;

    public void Show(PlayerEnum fromIdx, PlayerEnum toIdx, int tileIdx, FightTakeOverDelegate dele)
    {
        takeoverDele = dele;
        takeoverPlayerIdx = fromIdx;
        this.tileIdx = tileIdx;
        // point is moved in world space and its localPosition read back; fromPlayerPointPos ends
        // up at toIdx's panel and toPlayerPointPos at fromIdx's, so the sprite enters from toIdx
        // and leaves toward fromIdx.
        point.transform.position = FightModule.Instance().GetHeroBeh(toIdx).playerInfoPanelBeh.animationPoint.transform.position;
        fromPlayerPointPos = point.transform.localPosition;
        point.transform.position = FightModule.Instance().GetHeroBeh(fromIdx).playerInfoPanelBeh.animationPoint.transform.position;
        toPlayerPointPos = point.transform.localPosition;
        // SetTween must run after both positions are known because the fly-in starts at
        // fromPlayerPointPos.
        SetTween(fromIdx, toIdx, tileIdx);
        Show();

        liuguang.animation.Play("c");

        StartCoroutine("Disappear");
        // Hard 3 s limit: the delegate fires then even if Disappear has not finished.
        Invoke("StopDis", 3);
    }

    IEnumerator Disappear()
    {
        // Waits for the fly-in tween plus 0.1 s, recolours the buildings for takeoverPlayerIdx
        // (fromIdx), then waits out the sweep clip before reversing.
        float outTime = takeOverSprite.GetComponent<TweenPosition>().duration;
        yield return new WaitForSeconds(outTime + 0.1f);
        SetTileIcon(tileIdx, takeoverPlayerIdx);
        float liugTime = liuguang.animation.clip.length;
        yield return new WaitForSeconds(liugTime);

        SetTweenDis(takeoverPlayerIdx, tileIdx);

        // The same tween components are replayed with the reversed values set by SetTweenDis.
        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Alpha);
        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Scale);
        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Position);
    }

    private void StopDis()
    {
        // Stopped by name, matching the string-based StartCoroutine in Show.
        StopCoroutine("Disappear");
        if (takeoverDele != null)
        {
            takeoverDele();
        }
    }

    void SetTween(PlayerEnum fromIdx, PlayerEnum toIdx, int tileIdx)
    {
        // Tween components are looked up once and cached for later calls and for SetTweenDis.
        if (spriteAlpha == null) { spriteAlpha = takeOverSprite.GetComponent<TweenAlpha>(); }
        if (spritePos == null) { spritePos = takeOverSprite.GetComponent<TweenPosition>(); }
        if (spriteScale == null) { spriteScale = takeOverSprite.GetComponent<TweenScale>(); }

        spriteAlpha.from = 0;
        spriteAlpha.to = 1;

        spritePos.from = fromPlayerPointPos;
        spritePos.to = Vector3.zero;

        spriteScale.from = Vector3.zero;
        spriteScale.to = Vector3.one;

        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Alpha);
        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Scale);
        UICommon.SetTween(takeOverSprite.gameObject, TweenType.Position);

        // The first colour uses toIdx; Disappear later recolours with fromIdx.
        SetTileIcon(tileIdx, toIdx);
    }

    void SetTweenDis(PlayerEnum fromIdx, int tileIdx)
    {
        spriteAlpha.from = 1;
        spriteAlpha.to = 0;

        spritePos.from = Vector3.zero;
        spritePos.to = toPlayerPointPos;

        spriteScale.from = Vector3.one;
        spriteScale.to = Vector3.zero;

        // Puts point and the sprite back at the centre once the reversed values are set.
        point.transform.localPosition = Vector3.zero;
        takeOverSprite.transform.localPosition = Vector3.zero;
    }

    private void SetTileIcon(int tileIdx, PlayerEnum toIdx)
    {
        // The tile's building manager is cast to AreaBuildingManager to get the levels on display,
        // which are copied to a list and sorted by enum value so they are drawn in a fixed order.
        THashSet<BuildLevel> bs = ((AreaBuildingManager)GetUIFightScene().tileLayerBeh.GetBuildTileBeh(tileIdx).buildingManager).GetDisplayBuildLevelSet();
        List<BuildLevel> bList = new List<BuildLevel>();
        foreach (BuildLevel b in bs)
        {
            bList.Add(b);
        }
        bList.Sort();

        // All building sprites and the flag are hidden first, so only levels in the set reappear.
        InitBuilding();

        // Sprite names are the player's colour prefix plus a level suffix, e.g. prefix + House for
        // Level3.
        string colPre = FightModule.Instance().GetHeroNameColorPre(toIdx);

        foreach (BuildLevel b in bList)
        {
            ShowTakeoverBuilding(b);
            SetBuildingSprite(b, colPre);
        }
    }

    private void ShowTakeoverBuilding(BuildLevel buildLevel)
    {
        LogModule.LogAssert(buildLevel == BuildLevel.Level1 || buildLevel == BuildLevel.Level2 ||
            buildLevel == BuildLevel.Level3 || buildLevel == BuildLevel.Level4, "Show Takeover BuildLevel Error: " + buildLevel);
        TakeOverBuildDic[buildLevel].gameObject.SetActive(true);
    }

    private void InitBuilding()
    {
        tile01.gameObject.SetActive(false);
        tile02.gameObject.SetActive(false);
        tile03.gameObject.SetActive(false);
        flagSprite.gameObject.SetActive(false);
    }

    private void SetBuildingSprite(BuildLevel buildLevel, string colorText)
    {
        LogModule.LogAssert(buildLevel == BuildLevel.Level1 || buildLevel == BuildLevel.Level2 ||
            buildLevel == BuildLevel.Level3 || buildLevel == BuildLevel.Level4, "Takeover BuildLevel : " + buildLevel);
        UISprite sprite = TakeOverBuildDic[buildLevel];
        switch (buildLevel)
        {
            case BuildLevel.Level1:
                // Level1 also shows the flag sprite with its own colour-prefixed name.
                sprite.spriteName = colorText + "FlagPole";
                flagSprite.spriteName = colorText + "Flag2";
                MakeBuildSpriteRate(flagSprite);
                flagSprite.gameObject.SetActive(true);
                break;
            case BuildLevel.Level2:
                sprite.spriteName = colorText + "Room";
                break;
            case BuildLevel.Level3:
                sprite.spriteName = colorText + "House";
                break;
            case BuildLevel.Level4:
                sprite.spriteName = colorText + "Building";
                break;
            default:
                break;
        }

        MakeBuildSpriteRate(sprite);
    }

    private void MakeBuildSpriteRate(UISprite sprite)
    {
        // Resets to the sprite's native size, then scales both sides by the CityScale config and
        // truncates; e.g. a width of 120 with CityScale 0.5 becomes 60.
        sprite.MakePixelPerfect();
        sprite.width = (int)(sprite.width * Config.Instance().GetConfigDoubleValue("CityScale"));
        sprite.height = (int)(sprite.height * Config.Instance().GetConfigDoubleValue("CityScale"));
    }
}
