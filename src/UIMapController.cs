/*
 * Runs a three-slot horizontal carousel for choosing a map type. Press and Drag receive pointer
 * input, and each drag delta moves every slot. Once the drag total since the last press reaches 50
 * units in either direction, the slots are told to continue one step and further dragging is
 * ignored until release. A release without that step reverts the slots. SetNextItem steps a slot
 * through the items list with wrap-around, and SpecifyCurrentSlot lays the three slots around a
 * chosen map type. Awake stores a static instance that Start and callers of Instance() read.
 */
using UnityEngine;
using zillionaire.command;
using protocol;
using System.Collections.Generic;

public class UIMapController : MonoBehaviour 
{
    public UIMovebleSlot [] slots;
    public List<UIMapItemModel> items = new List<UIMapItemModel>();
    public UIMapItemModel leftMapModel;
    public UIMapItemModel middleMapModel;
    public UIMapItemModel rightMapModel;
    
    public delegate void OnDragFinished();
    public OnDragFinished onDragFinished;

    public delegate void OnDragging();
    public OnDragging onDragging;

    /// <summary>
    /// Sum of drag deltas since the last press, compared against plus or minus 50 in Drag.
    /// </summary>
    private float dragCount;
    /// <summary>
    /// isAllowDrag is cleared once a drag triggers Continue and set again on release; isAllowRevert
    /// is cleared by Continue so that release does not revert the slots.
    /// </summary>
    private bool isAllowDrag = true;
    private bool isAllowRevert = true;

    private Dictionary<MapType, List<string>> mapDic = new Dictionary<MapType, List<string>>();
    /// <summary>
    /// Filled lazily on a read while empty: each item whose mapType is not Random adds its mapIdArr
    /// under that type. Dictionary.Add throws on a repeated key, so non-Random types in items must
    /// be distinct.
    /// </summary>
    public Dictionary<MapType, List<string>> MapDic
    {
        get 
        {
            if (null == mapDic || mapDic.Count == 0)
            {
                foreach (UIMapItemModel mapModel in items)
                {
                    if (mapModel.mapType != MapType.Random)
                    {
                        mapDic.Add(mapModel.mapType, mapModel.mapIdArr);
                    }
                }
            }
               
            return mapDic; 
        }
    }

    private static UIMapController _instance;

    public static UIMapController Instance()
    {
        return _instance;
    }

    void OnDestroy()
    {
        _instance = null;
    }

    void Awake()
    {
        // Only the first controller to wake registers as the instance; later ones leave it as it
        // is.
        if (_instance == null)
        {
            _instance = this;
        }
    }

    void Start()
    {
        slots[0].Init(SlotType.Left,leftMapModel);
        slots[1].Init(SlotType.Middle,middleMapModel);
        slots[2].Init(SlotType.Right,rightMapModel);
        // Re-inits all three slots around the item matching the room's current map type, replacing
        // the inspector models set just above, before any sprite is shown.
        Instance().SpecifyCurrentSlot(RoomModule.Instance().mapType);
        foreach (UIMovebleSlot slot in slots)
        {
            slot.ShowNewSprite();
        }
    }
	
    public void Press(bool pressed)
    {
        if (!pressed)
        {
            // Revert only if no Continue ran during this drag; either way dragging is re-enabled
            // for the next press.
            if (isAllowRevert)
            {
                Revert();
                Debug.Log("revert");
            }
        
            isAllowDrag = true;
            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
        else 
        {
            dragCount = 0;
        }
    }

    public void Drag(float deltaX)
    {
        if (isAllowDrag)
        {
            isAllowRevert = true;
            if (deltaX < 0)
            {
                SwitchMapPostion2Left(deltaX);
            }
            else
            {
                SwitchMapPostion2Right(deltaX);
            }
            dragCount += deltaX;
            // Example: deltas of 20, 20 and 15 give 55, which passes 50, so Continue(true) runs
            // once and later deltas are ignored until release.
            if (dragCount >= 50)
            {
                Continue(true);
                isAllowDrag = false;
            }
            else if (dragCount <= -50)
            {
                Continue(false);
                isAllowDrag = false;
            }
            if (onDragging != null)
            {
                onDragging();
            }
        }
    }

    public void CheckFinish(UIMovebleSlot slot)
    {
        if (slot.curType == SlotType.Middle)
        {
            onDragFinished();
        }
    }

    public void SetNextItem(UIMovebleSlot slot,bool isRight)
    {
        // Moves three places with wrap-around: with 5 items and the slot at index 1, isRight gives
        // (1-3+5)%5 = 3 and otherwise (1+3+5)%5 = 4. Adding Count keeps the index non-negative
        // when the item is in the list and there are at least three items.
        int itemIdx = items.IndexOf(slot.item);
        if (isRight)
        {
            slot.ChangeItem(items[(itemIdx - 3 + items.Count) % items.Count]);
        }
        else
        {
            slot.ChangeItem(items[(itemIdx + 3 + items.Count) % items.Count]);
        }
    }

    public void Continue(bool isRight)
    {
        // Cleared before the slots move, so the coming release does not revert them.
        isAllowRevert = false;
        for (int i=0; i<slots.Length; i++)
        {
            if (onDragging != null)
            {
                onDragging();
            }
            slots[i].Continue(isRight);
            
        }
    }

    public void SpecifyCurrentSlot(MapType mayType)
    {
        // Neighbours wrap: with 4 items and mapIdx 0, the left slot gets item 3 and the right slot
        // gets item 1.
        int mapIdx =  GetMapModelIdx(mayType);
        slots[0].Init(SlotType.Left,items[(mapIdx-1 + items.Count)%items.Count]);
        slots[1].Init(SlotType.Middle,items[mapIdx]);
        slots[2].Init(SlotType.Right,items[(mapIdx+1 + items.Count)%items.Count]);
    }

    private int GetMapModelIdx(MapType mapType)
    {
        for (int i=0;i<items.Count;i++)
        {
            if (items[i].mapType == mapType)
            {
                return i;
            }
        }
        // No item has this map type, so the first item is used.
        return 0;
    }

    /// <summary>
    /// Returns the item of whichever slot is in the Middle position, or null if no slot is.
    /// </summary>
    public UIMapItemModel GetCurrentItem()
    {
        for (int i = 0; i < slots.Length; i++)
        {
            if (slots[i].curType == SlotType.Middle)
            {
               return slots[i].item;
            }
        }
        return null;
    }

    private void SwitchMapPostion2Left(float deltaX)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].MoveLeft(deltaX);
        }
    }

    private void SwitchMapPostion2Right(float deltaX)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].MoveRight(deltaX);
        }
    }

    private void Revert()
    {
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].Revert();
        }
    }
}
