/*
 * Singleton that fires callbacks once an absolute time is reached. RegisterTimer groups callbacks
 * under their expiry time in a dictionary sorted by key. Update, called per frame, checks about
 * once per second of accumulated frame time and invokes every group whose key is not after
 * Utility.GetCurSystemTime(), then removes those groups. Keys must be in the same unit that
 * function returns.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimerModule
{
    /// <summary>
    /// Sums frame time between checks and is reset to zero after each one, so any excess over a
    /// second is dropped.
    /// </summary>
    private float accumulativeTime = 0.0f;

    //key the expire  time PCTIme
    private SortedDictionary<long, List<TimerCallback>> timerDict = new SortedDictionary<long, List<TimerCallback>>();

    private static TimerModule instance = null;

    public static TimerModule Instance()
    {
        if( null == instance )
        {
            instance = new TimerModule();
        }
        return instance;
    }

    public void RegisterTimer( long time , TimerCallback timerCallback )
    {
        List<TimerCallback> listValue = null;
        if( timerDict.TryGetValue( time , out listValue ) == false )
        {
            timerDict[time] = new List<TimerCallback>();
        }
        // Registering the same callback twice for one time adds it twice, so it fires twice.
        timerDict[time].Add( timerCallback );
    }

    public void UnRegisterTimer( TimerCallback timerCallback )
    {
        List<long> removeKeyList = new List<long>();
        foreach( KeyValuePair<long, List<TimerCallback>> item in timerDict )
        {
            List<TimerCallback> removeList = new List<TimerCallback>();
            foreach( TimerCallback function in item.Value )
            {
                // Delegate equality compares target and method, so every registration of that
                // callback is removed from every time slot.
                if( function == timerCallback )
                {
                    removeList.Add( function );
                }
            }

            foreach( TimerCallback function in removeList )
            {
                item.Value.Remove( function );
            }

            // Emptied slots are collected and removed after the loop, since removing while
            // enumerating would throw.
            if( null == item.Value || 0 == item.Value.Count )
            {
                removeKeyList.Add( item.Key );
            }
        }

        foreach( long value in removeKeyList )
        {
            timerDict.Remove( value );
        }
    }

    public void Update()
    {
        // No time accumulates while nothing is registered, so a new timer is first checked at
        // least a second later.
        if( timerDict.Count == 0 )
        {
            return;
        }

        accumulativeTime += Time.deltaTime;
        //update every 1s
        if( accumulativeTime < 1f )
        {
            return;
        }

        accumulativeTime = 0.0f;

        long currentTime = Utility.GetCurSystemTime();

        List<long> remoceTimerList = new List<long>();

        foreach( KeyValuePair<long, List<TimerCallback>> item in timerDict )
        {
            // Keys are ascending, so the first future key ends the scan; with keys 100, 200, 300
            // and now 250, 100 and 200 fire and 300 stays.
            if( item.Key > currentTime )
            {
                break;
            }

            foreach( TimerCallback function in item.Value )
            {
                // A callback that registers or unregisters a timer here changes timerDict while it
                // is being enumerated, which throws.
                function.Invoke();
            }
            remoceTimerList.Add( item.Key );
        }

        foreach( long value in remoceTimerList )
        {
            timerDict.Remove( value );
        }
    }

    public void UnLoadData()
    {
        timerDict.Clear();
        accumulativeTime = 0.0f;
    }
}
