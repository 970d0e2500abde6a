/*
 * Entry condition for blue-ticket rooms: the inherited clover check runs first, then
 * LackBlueTicket is added when the player holds no blue tickets.
 */
using System.Collections.Generic;
using protocol;

public class EnterBlueFightCondition:BaseFightCondition
{
    public EnterBlueFightCondition()
	{

	}

	public override List<EnterRoomLack> GetLackList()
	{
        base.GetLackList();
        if(mySelf.BlueTicketNum <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackBlueTicket);
        }
        return lackConditionList;
	}
}
