/*
 * Adds a room-creation ticket check on top of the inherited clover check, so creating a room needs
 * clovers and at least one creation ticket.
 */
using System.Collections.Generic;
using protocol;

public class BaseCreatFightCondition:BaseFightCondition
{
    public BaseCreatFightCondition()
    {

    }

    public override List<EnterRoomLack> GetLackList()
    {
        base.GetLackList();
        if (mySelf.CreatRoomTicketNum <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackCreatTicket);
        }
        return lackConditionList;
    }
}
