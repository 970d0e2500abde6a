/// <summary>
/// 地图图片的具体类
/// </summary>

using UnityEngine;

/// <summary>
/// ModifyModule tells Wait from Middle by alpha alone: both sit at the centre, but a Wait map keeps
/// the back look behind the middle one.
/// </summary>
public enum MapUIType
{
    Left,
    Middle,
    Right,
    Wait,
}
public class UIMapItem : MonoBehaviour {

    /// <summary>
    /// backMapAlpha also serves as the x and y scale of back maps, so changing it changes both
    /// their fade and their size.
    /// </summary>
    private const float backMapAlpha = 0.8f;
    private const float middleMapAlpha = 1.0f;
    private const float animationDuration = 0.3f;
    /// <summary>
    /// 对应配置文件中地图Id
    /// </summary>
    public string id;

    #region 地图状态
    private MapUIType mapType = MapUIType.Wait;
    public MapUIType MapType { get { return mapType; } set { mapType = value; } }
    #endregion

    #region 各阶段大小
    private Vector3 backMapScale = new Vector3(backMapAlpha, backMapAlpha, 1);
    private Vector3 middleScale = Vector3.one;
    #endregion

    #region UI坐标点
    /// <summary>
    /// ModifyModule finds an item's slot by comparing localPosition with these vectors, so a tween
    /// that stops short of its end point leaves the type unchanged.
    /// </summary>
    private Vector3 leftPos = new Vector3(-250, 0, 0);
    private Vector3 rightPos = new Vector3(250, 0, 0);
    private Vector3 middlePos = Vector3.zero;
    #endregion

    #region 景深
    /// <summary>
    /// The middle map draws above the back maps because of its higher depth.
    /// </summary>
    private int middleDepth = 10;
    private int backDepth = 9;
    #endregion

    #region 对相应组件的引用
    private UISprite mySprite;
    private TweenPosition myTweenPos;
    private TweenScale myTweenScale;
    private TweenAlpha myTweenAlpha;
    private UIMapItem myMapItem;
    #endregion

    /// <summary>
    /// InitMyMap gives every item the back look at the centre; SetUI then moves the visible ones
    /// into their slots.
    /// </summary>
    void Awake()
    {
        mySprite = GetComponent<UISprite>();
        myTweenPos = GetComponent<TweenPosition>();
        myTweenScale = GetComponent<TweenScale>();
        myTweenAlpha = GetComponent<TweenAlpha>();
        myMapItem = GetComponent<UIMapItem>();
        InitMyMap();
    }

    /// <summary>
    /// Left and Right only move the item and keep the back scale, alpha and depth from InitMyMap.
    /// Middle stays at the centre and only raises scale, alpha and depth. Wait changes nothing
    /// visible and only sets the type.
    /// </summary>
    public void SetUI(MapUIType type)
    {
        switch (type)
        {
            case MapUIType.Left:
                transform.localPosition = leftPos;
                break;
            case MapUIType.Right:
                transform.localPosition = rightPos;
                break;
            case MapUIType.Middle:
                transform.localScale = Vector3.one;
                mySprite.alpha = middleMapAlpha;
                mySprite.depth = middleDepth;
                break;
        }
        mapType = type;
    }

    #region 地图位置修改

    /// <summary>
    /// 场景初始化时，屏幕右侧地图大小，透明度，景深初始化
    /// </summary>
    private void InitMyMap()
    {
        transform.localScale = backMapScale;
        transform.localPosition = Vector3.zero;
        mySprite.alpha = backMapAlpha;
        mySprite.depth = backDepth;
    }

    /// <summary>
    /// Only starts tweens. mapType itself is not changed here; ModifyModule sets it once the tweens
    /// have ended.
    /// </summary>
    public void ModifyType(MapUIType from, MapUIType to)
    {
        LogModule.LogAssert(from == mapType, "the from type id not myMapType");

        switch (from)
        {
            case MapUIType.Middle:
                ModifyMiddle(to);
                break;
            case MapUIType.Left:
                ModifyLeft(to);
                break;
            case MapUIType.Right:
                ModifyRight(to);
                break;
            case MapUIType.Wait:
                ModifyWait(to);
                break;
        }
    }

    /// <summary>
    /// The map shrinks and fades to the back look while sliding to a side. Its depth drops at once
    /// rather than when the tween ends.
    /// </summary>
    private void ModifyMiddle(MapUIType toType)
    {
        LogModule.LogAssert(toType == MapUIType.Left || toType == MapUIType.Right, "modify middle map to has er");
        if (toType == MapUIType.Left)
        {
            myTweenPos.Begin(Vector3.zero, leftPos, animationDuration);
        }
        else if (toType == MapUIType.Right)
        {
            myTweenPos.Begin(Vector3.zero, rightPos, animationDuration);
        }
        myTweenScale.Begin(Vector3.one, backMapScale, animationDuration);
        myTweenAlpha.Begin(1, backMapAlpha, animationDuration);
        mySprite.depth = backDepth;
    }

    /// <summary>
    /// Moving to the centre grows and brightens the map. Moving to Right or Wait only changes
    /// position, since side and waiting maps share the back look.
    /// </summary>
    private void ModifyLeft(MapUIType toType)
    {
        if (toType == MapUIType.Middle)
        {
            myTweenAlpha.Begin(backMapAlpha, middleMapAlpha, animationDuration);
            myTweenScale.Begin(backMapScale, Vector3.one, animationDuration);
            myTweenPos.Begin(leftPos, middlePos, animationDuration);
            mySprite.depth = middleDepth;
        }
        else if (toType == MapUIType.Right)
        {
            myTweenPos.Begin(leftPos, rightPos, animationDuration);
        }else if(toType == MapUIType.Wait)
        {
            myTweenPos.Begin(leftPos, middlePos, animationDuration);
        }
    }
    private void ModifyRight(MapUIType toType)
    {
        if (toType == MapUIType.Middle)
        {
            myTweenScale.Begin(backMapScale, middleScale, animationDuration);
            myTweenAlpha.Begin(backMapAlpha, middleMapAlpha, animationDuration);
            myTweenPos.Begin(rightPos, middlePos, animationDuration);
            mySprite.depth = middleDepth;
        }
        else if (toType == MapUIType.Wait)
        {
            myTweenPos.Begin(rightPos, middlePos, animationDuration);
        }
        else if (toType == MapUIType.Left)
        {
            myTweenPos.Begin(rightPos, leftPos, animationDuration);
        }     
    }

    /// <summary>
    /// A waiting map already has the back look, so it only slides from the centre out to a side.
    /// </summary>
    private void ModifyWait(MapUIType toType)
    {
        LogModule.LogAssert(toType == MapUIType.Left || toType == MapUIType.Right, "modify wait map to has er");
        if (toType == MapUIType.Left)
        {
            myTweenPos.Begin(middlePos, leftPos, animationDuration);
        }
        else if (toType == MapUIType.Right)
        {
            myTweenPos.Begin(middlePos, rightPos, animationDuration);
            
        }
    }

    /// <summary>
    /// 当移动一次时，重置每个UI对象中引用的相关对象
    /// </summary>
    public void ModifyModule()
    {
        // Reads where the tweens left this item, sets mapType and registers the item in
        // UISelectMapBeh's matching slot. A Wait item is registered nowhere, and a position
        // matching none of the three slots leaves everything unchanged.
        if (mySprite.transform.localPosition == leftPos)
        {
            mapType = MapUIType.Left;
            UISelectMapBeh.Instance().leftMap = myMapItem;
        }
        else if (mySprite.transform.localPosition == rightPos)
        {
            mapType = MapUIType.Right;
            UISelectMapBeh.Instance().rightMap = myMapItem;
        }
        else if(mySprite.transform.localPosition == middlePos)
        {
            if (mySprite.alpha == middleMapAlpha)
            {
                mapType = MapUIType.Middle;
                UISelectMapBeh.Instance().middleMap = myMapItem;
            }
            else
            {
                mapType = MapUIType.Wait;
            }
        }
    }
    #endregion
}
