/*
 * Scene singleton that spawns a cash heap from the FlyCash pool at local origin and hands it one
 * transfer to queue.
 */
using UnityEngine;
using PathologicalGames;

public class FlyCashPoolBeh : MonoBehaviour
{
    public const string FlyCashPoolName = "FlyCashPool";

    public Transform flyCashHeapTrans;

    private static FlyCashPoolBeh instance = null;
    
    /// <summary>
    /// Returns null before Awake runs or after this object is destroyed.
    /// </summary>
    public static FlyCashPoolBeh Instance()
    {
        return instance;
    }

    private void Awake()
    {
        instance = this;
    }

    private void OnDestroy()
    {
        instance = null;
    }

    public void Fly(FlyCashData flyCashData)
    {
        if (flyCashData == null)
        {
            return;
        }

        // Spawn takes an instance of the flyCashHeapTrans prefab from the named pool.
        Transform flyCashTrans = PoolManager.Pools[FlyCashPoolName].Spawn(flyCashHeapTrans);
        flyCashTrans.localPosition = Vector3.zero;

        FlyCashHeapBeh flyCashBeh = flyCashTrans.GetComponent<FlyCashHeapBeh>();
        flyCashBeh.Fly(flyCashData);
    }
}
