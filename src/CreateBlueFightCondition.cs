/*
 * Creation condition for the blue tier: the parent chain checks clovers and creation tickets, then
 * LackBlueTicket is added when no blue tickets remain.
 */
using System.Collections.Generic;
using protocol;

public class CreateBlueFightCondition:BaseCreatFightCondition
{
    public CreateBlueFightCondition()
    {

    }

    public override List<EnterRoomLack> GetLackList()
    {
        base.GetLackList();
        if (mySelf.BlueTicketNum <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackBlueTicket);
        }
        return lackConditionList;
    }
}
