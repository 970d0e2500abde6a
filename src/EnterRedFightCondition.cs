/*
 * Entry condition for red-ticket rooms: the inherited clover check runs first, then LackRedTicket
 * is added when the player holds no red tickets.
 */
using System.Collections.Generic;
using protocol;

public class EnterRedFightCondition:BaseFightCondition
{
	public EnterRedFightCondition()
	{

	}

	public override List<EnterRoomLack> GetLackList()
	{
        base.GetLackList();
        if(mySelf.RedTickeyNum <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackRedTicket);
        }
        return lackConditionList;
	}
}
