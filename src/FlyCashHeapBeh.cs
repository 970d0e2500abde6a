/*
 * Animates cash moving between players as heaps that fly in one after another and then fly out in
 * reverse order. Requests go into a queue and a flag that are static, so every heap shares them.
 * Update on any active heap takes the next request only while no flight is running, which makes
 * flights play one at a time. Play sizes the flight, picks the clip names and starts both phases.
 * After the last heap leaves, Disappear clears the flag and returns this object to the FlyCash
 * pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One queued transfer: a signed amount and its two ends, where None means no player at that end.
/// </summary>
public class FlyCashData
{
    public int cash = 0;
    public protocol.PlayerEnum fromPlayerIndex = protocol.PlayerEnum.None;
    public protocol.PlayerEnum toPlayerIndex = protocol.PlayerEnum.None;

    public FlyCashData(int cash, protocol.PlayerEnum from, protocol.PlayerEnum to)
    {
        this.cash = cash;
        fromPlayerIndex = from;
        toPlayerIndex = to;
    }
}

public class FlyCashHeapBeh : MonoBehaviour
{
    public const float FlyAnimLength = 0.5f; //飞行用的动画片段的长度
    public const float FlyInRate = 0.05f;
    public const float FlyOutRate = 0.05f;

    public Animation[] cashAnimationArr;
    public Animation[] cashShadowAnimationArr;
    /// <summary>
    /// Index of the next heap to animate; it counts up during fly-in and down during fly-out.
    /// </summary>
    private int curFlyCashIndex = 0;

    private int needFlyCashCount = 15;

    private string cashFlyInAnimName;
    private string cashShadowFlyInAnimName;
    private string cashFlyOutAnimName;

    private static Queue<FlyCashData> flyCashQueue = new Queue<FlyCashData>();

    private static bool isFlying = false;

    public void Fly(FlyCashData flyCashData)
    {
        if (flyCashData == null)
        {
            return;
        }
        
        // Only queued here; Update starts it, possibly on another heap, because the queue is
        // static.
        flyCashQueue.Enqueue(flyCashData);     
    }

    private void Update()
    {
        if (isFlying || flyCashQueue.Count == 0)
        {
            return;
        }

        Debug.Log("Cur FlyCash Count: " + PathologicalGames.PoolManager.Pools[FlyCashPoolBeh.FlyCashPoolName]._spawned.Count);
        FlyCashData flyCashData = flyCashQueue.Dequeue();
        Play(flyCashData.cash, flyCashData.fromPlayerIndex, flyCashData.toPlayerIndex);       
    }

    public void Play(int cash, protocol.PlayerEnum fromPlayerIndex, protocol.PlayerEnum toPlayerIndex)
    {
        // Cancels repeating invokes left from an earlier flight and clears the clip names before
        // they are rebuilt.
        ResetData();

        //计算要用多少个现金堆飞
        int cashNum = Mathf.Abs(cash);
        // The amount relative to the map's starting cash picks 2, 5, 9 or 15 heaps; for example
        // 2000 of 10000 is 0.2, which gives 5.
        float cashRate = (float)cashNum / (float)FightModule.Instance().FightMapConf.Cash;
        if (cashRate < 0.1f)
        {
            needFlyCashCount = 2;
        }
        else if (cashRate < 0.35f)
        {
            needFlyCashCount = 5;
        }
        else if (cashRate < 0.7f)
        {
            needFlyCashCount = 9;
        }
        else
        {
            needFlyCashCount = 15;
        }

        gameObject.SetActive(true);

        CalculateAnimDirection(fromPlayerIndex, toPlayerIndex);

        FlyIn();
        // With 5 heaps the fly-out starts after 0.05 * 5 + 0.3 + 0.7 = 1.25 s, once every heap has
        // started flying in.
        StartCoroutine(FlyOut(FlyInRate * needFlyCashCount + 0.3f + 0.7f)); //为了美观，还要加0.3秒
        // Set last, so Update takes no new request until Disappear clears it.
        isFlying = true;
    }

    private void FlyIn()
    {
        curFlyCashIndex = 0;

        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.MoneyFall);

        InvokeRepeating("FlyInAnimation", 0.001f, FlyInRate); //0.05秒会被电脑忽略成0
    }

    private void FlyInAnimation()
    {
        cashAnimationArr[curFlyCashIndex].Play(cashFlyInAnimName);
        // The shadow name is null when the cash comes from no player, so that case has no shadow.
        if (cashShadowFlyInAnimName != null)
        {
            cashShadowAnimationArr[curFlyCashIndex].gameObject.SetActive(true);
            cashShadowAnimationArr[curFlyCashIndex].Play(cashShadowFlyInAnimName);
        }     
        ++curFlyCashIndex;
        // Both animation arrays need at least needFlyCashCount entries, which can be up to 15.
        if (curFlyCashIndex >= needFlyCashCount)
        {
            CancelInvoke("FlyInAnimation");
        }
    }

    private IEnumerator FlyOut(float duration)
    {
        StopCoroutine("FlyOut");
        yield return new WaitForSeconds(duration);
        // Fly-out walks from the last heap back to the first, the reverse of fly-in.
        curFlyCashIndex = needFlyCashCount - 1;

        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.MoneyFly);

        InvokeRepeating("FlyOutAnimation", 0.001f, FlyInRate); //0.05秒会被电脑忽略成0
    }

    private void FlyOutAnimation()
    {
        cashAnimationArr[curFlyCashIndex].Play(cashFlyOutAnimName);
        cashShadowAnimationArr[curFlyCashIndex].gameObject.SetActive(false);
        --curFlyCashIndex;
        if (curFlyCashIndex < 0)
        {
            CancelInvoke("FlyOutAnimation");
            StartCoroutine(Disappear());
        }
    }

    private IEnumerator Disappear()
    {
        yield return new WaitForSeconds(FlyAnimLength); //等动画播放完

        // Cleared before the despawn so the next queued request can start.
        isFlying = false;

        //隐藏完后，返回Pool
        PathologicalGames.PoolManager.Pools[FlyCashPoolBeh.FlyCashPoolName].Despawn(transform);
    }

    //根据给的飞入飞出的关键点确定动画方向
    private void CalculateAnimDirection(protocol.PlayerEnum fromIndex, protocol.PlayerEnum toIndex)
    {
        //Gdx停止的情况
        if (fromIndex == protocol.PlayerEnum.None)
        {
            cashFlyInAnimName = "CashFlydown";
        }
        else
        {
            // For example, a source of P2 gives P2CashIn and P2CashShadowIn, and a target of None
            // gives CashFlyup.
            int fromPlayerIndex = GetPlayerIndexInAnimName(fromIndex);
            cashFlyInAnimName = "P" + fromPlayerIndex + "CashIn";
            cashShadowFlyInAnimName = "P" + fromPlayerIndex + "CashShadowIn";
        }
        
        if (toIndex == protocol.PlayerEnum.None)
        {
            cashFlyOutAnimName = "CashFlyup";
        }
        else
        {
            int toPlayerIndex = GetPlayerIndexInAnimName(toIndex);
            cashFlyOutAnimName = "P" + toPlayerIndex + "CashOut";
        }
    }

    //获得玩家的index
    private int GetPlayerIndexInAnimName(protocol.PlayerEnum playerIndex)
    {
        int index = 0;
        switch (playerIndex)
        {
            case protocol.PlayerEnum.P1:
                index = 1;
                break;
            case protocol.PlayerEnum.P2:
                index = 2;
                break;
            case protocol.PlayerEnum.P3:
                index = 3;
                break;
            case protocol.PlayerEnum.P4:
                index = 4;
                break;
            default:
                break;
        }

        // P1 to P4 map to 1 to 4; any other value leaves 0 and trips the assert.
        LogModule.LogAssert(index > 0 && index <= 4, "Error Index: " + index);

        return index;
    }

    private void ResetData()
    {
        CancelInvoke();

        needFlyCashCount = 15;
        curFlyCashIndex = 0;
        cashFlyInAnimName = null;
        cashFlyOutAnimName = null;
        cashShadowFlyInAnimName = null;

        // Hidden here; Play shows it again once the new values are set.
        gameObject.SetActive(false);
    }
}
