/// <summary>
/// 对房间对战地图进行控制
/// </summary>
/// 
using System.Collections.Generic;
using config;
using UnityEngine;
using zillionaire.global;
using zillionaire.module.enterRoom;



public class UISelectMapBeh : MonoBehaviour
{
    #region 引用
    /// <summary>
    /// List order sets the ids in InitMapId and the circular order the bench lookups walk.
    /// </summary>
    public List<UIMapItem> mapList;
    //地图中的左，中，右
    public UIMapItem leftMap;
    public UIMapItem rightMap;
    public UIMapItem middleMap;
    //左右箭头，主要控制不可点击状态
    public UIButton leftBtn;
    public UIButton rightBtn;
    //地图UI所在的脚本
    public UIEnterRoomScene enterRoomScene;
    #endregion

    #region 存储id和类型，对应枚举值
    Dictionary<string, MapType> mapDic = new Dictionary<string, MapType>(); 
    #endregion

    #region 单例化
    private static UISelectMapBeh selectMapBeh = null;
    /// <summary>
    /// Returns the first instance that ran Awake; later instances never replace it, and the result
    /// is null before any Awake.
    /// </summary>
    public static UISelectMapBeh Instance()
    {
        return selectMapBeh;
    }
    void Awake()
    {
        if(selectMapBeh == null)
        {
            selectMapBeh = this;
        }
    }
    #endregion

    void Start()
    {
        // Ids are assigned first because SetInitFormMap finds items by id. The start layout is "0"
        // left, "1" middle and "2" right, and mapDic then links 0 to Star, 1 to World and 2 to
        // Random.
        InitMapId();
        List<string> initActiveIDList = new List<string>();
        initActiveIDList.Add("0");
        initActiveIDList.Add("2");
        SetInitFormMap(initActiveIDList, "1");//初始化
        mapDic.Add("0", MapType.Star);
        mapDic.Add("1", MapType.World);
        mapDic.Add("2", MapType.Random);
    }

    /// <summary>
    /// 初始化地图id,从左到右，按顺序依次为0,1,2
    /// </summary>
    private void InitMapId()
    {
        for (int i = 0; i < mapList.Count; i++)
        {
            // An item's id is its list index as a string, so the third map gets "2".
            mapList[i].id = i.ToString();
        }
    }

    /// <summary>
    /// 地图列表，初始化激活状态的地图(左边和右边)，将中间按钮初始化
    /// </summary>
    /// <param name="activeIdList">初始化时激活的左右map的ID</param>
    private void SetInitFormMap(List<string> activeIdList, string middleId)
    {
        // GetMapItem returns null for an id not in the list, and the SetUI calls below would then
        // throw NullReferenceException.
        LogModule.LogAssert(activeIdList.Count == 2, "Set Init MapList count has error");
        leftMap = GetMapItem(activeIdList[0]);
        rightMap = GetMapItem(activeIdList[1]);
        middleMap = GetMapItem(middleId);

        leftMap.SetUI(MapUIType.Left);
        rightMap.SetUI(MapUIType.Right);
        middleMap.SetUI(MapUIType.Middle);
    }

    /// <summary>
    /// 通过Id获取对应得MapItem
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private UIMapItem GetMapItem(string id)
    {
        foreach (UIMapItem item in mapList)
        {
            if (item.id.Equals(id))
            {
                return item;
            }
        }
        return null;
    }

    #region 左右箭头的点击事件
    /// <summary>
    /// 点击向左箭头
    /// </summary>
    public void LeftBtnClick()
    {
        // The arrows stay disabled while the items' 0.3-second tweens run, and ReplaceModule
        // re-enables them 0.5 seconds later. With three maps the bench is mapList[0], which is the
        // left map itself, so it slides to the right. That turns left 0, middle 1, right 2 into
        // left 1, middle 2, right 0.
        leftBtn.isEnabled = rightBtn.isEnabled = false;
        //备选池的右
        UIMapItem benchRightMap = GetRightBenchMap();
        benchRightMap.ModifyType(benchRightMap.MapType, MapUIType.Right);

        rightMap.ModifyType(MapUIType.Right, MapUIType.Middle);
        middleMap.ModifyType(MapUIType.Middle, MapUIType.Left);

        Invoke("ReplaceModule", 0.5f);
    }


    /// <summary>
    /// 点击向右箭头
    /// </summary>
    public void RightBtnClick()
    {
        // With three maps the bench is the right map, mapList[2], which slides to the left. That
        // turns left 0, middle 1, right 2 into left 2, middle 0, right 1.
        leftBtn.isEnabled = rightBtn.isEnabled = false;
        //备选池的左
        UIMapItem benchLeftMap = GetLeftBenchMap();
        benchLeftMap.ModifyType(benchLeftMap.MapType, MapUIType.Left);

        leftMap.ModifyType(MapUIType.Left, MapUIType.Middle);
        middleMap.ModifyType(MapUIType.Middle, MapUIType.Right);

        Invoke("ReplaceModule", 0.5f);
    }

    /// <summary>
    /// 左右移动结束之后，UIMapItem的核心对象重新进行引用
    /// </summary>
    private void ReplaceModule()
    {
        // Every item re-reads its slot before middleMap is used, because ModifyModule is what
        // points middleMap at the new centre.
        foreach (UIMapItem item in mapList)
        {
            item.ModifyModule();
        }
        leftBtn.isEnabled = rightBtn.isEnabled = true;
        // The id lookup throws KeyNotFoundException for any id other than "0", "1" or "2". World
        // takes MapList[1] and Star takes MapList[0].
        RoomModule.Instance().mapType = mapDic[middleMap.id];
        string battleIndex = RoomModule.Instance().battleID;
        switch (RoomModule.Instance().mapType)
        {
             case MapType.World:
                RoomModule.Instance().mapID = Config.Instance().GetFightingBattleConfig(battleIndex).MapList[1];
                 break;
             case MapType.Star:
                  RoomModule.Instance().mapID = Config.Instance().GetFightingBattleConfig(battleIndex).MapList[0];
                 break;
             case MapType.Random:
                 // The int Random.Range excludes its upper bound, so with Count as the top any
                 // entry can be picked; for 3 maps the index is 0, 1 or 2.
                 int count = Random.Range(0, Config.Instance().GetFightingBattleConfig(battleIndex).MapList.Count);
                RoomModule.Instance().mapID = Config.Instance().GetFightingBattleConfig(battleIndex).MapList[count];
                 break;
        }
            
        
    }

    /// <summary>
    /// 获取备战池左侧地图
    /// </summary>
    /// <returns></returns>
    private UIMapItem GetLeftBenchMap()
    {
        // At index 0 this wraps to the last item. Otherwise it returns the previous item and sends
        // the right map to Wait, since that map is pushed out of view.
        if (GetMapIdx(leftMap) - 1 >= 0)
        {
            rightMap.ModifyType(MapUIType.Right, MapUIType.Wait);
            return mapList[GetMapIdx(leftMap) - 1];
        }else {
            return mapList[mapList.Count - 1];
        }
    }

    /// <summary>
    /// 获取备战池右侧地图
    /// </summary>
    /// <returns></returns>
    private UIMapItem GetRightBenchMap()
    {
        // At the last index this wraps to the first item. Otherwise it returns the next item and
        // sends the left map to Wait.
        if (GetMapIdx(rightMap) + 1 < mapList.Count)
        {
            leftMap.ModifyType(MapUIType.Left, MapUIType.Wait);
            return mapList[GetMapIdx(rightMap) + 1];
        }else
        {
           return mapList[0];
        }
    }

    /// <summary>
    /// 获取mapItem对应的列表索引
    /// </summary>
    /// <param name="mapItem"></param>
    /// <returns></returns>
    private int GetMapIdx(UIMapItem mapItem)
    {
        // An item not in the list yields 0, the same as the first item's index.
        LogModule.LogAssert(mapList.Contains(mapItem), "get map idx,but the list dont exist this item");
        for (int i = 0; i < mapList.Count; i++)
        {
            if (mapList[i] == mapItem)
            {
                return i;
            }
        }
        return 0;
    }
    #endregion
}
