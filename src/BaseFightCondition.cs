/*
 * Works out which resources the current player lacks before entering a room. GetLackList appends
 * lacks to a shared list, and derived conditions extend it by calling the base first.
 * GetLackResult clears the list, collects the lacks and returns one of them.
 */
using System;
using System.Collections.Generic;
using protocol;

public class BaseFightCondition
{
    protected List<EnterRoomLack> lackConditionList = new List<EnterRoomLack>();

    public BaseFightCondition()
    {

    }

    protected UserDAO mySelf
    {
        get
        {
            return DataModule.Instance().MySelfDAO;
        }
    }

    public virtual List<EnterRoomLack> GetLackList()
    {
        if (mySelf.Clover <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackClover);
        }
        return lackConditionList;
    }

    public EnterRoomLack GetLackResult()
    {
        // The list must be cleared first because GetLackList only appends, so lacks from earlier
        // calls would otherwise remain. The order below sets the priority: clover, blue, red, then
        // creation ticket. A player lacking both clovers and creation tickets gets LackClover.
        lackConditionList.Clear();
        GetLackList();
        if (lackConditionList.Contains(EnterRoomLack.LackClover))
        {
            return EnterRoomLack.LackClover;
        }
        if (lackConditionList.Contains(EnterRoomLack.LackBlueTicket))
        {
            return EnterRoomLack.LackBlueTicket;
        }
        if (lackConditionList.Contains(EnterRoomLack.LackRedTicket))
        {
            return EnterRoomLack.LackRedTicket;
        }
        if (lackConditionList.Contains(EnterRoomLack.LackCreatTicket))
        {
            return EnterRoomLack.LackCreatTicket;
        }
        return EnterRoomLack.None;
    }
}
