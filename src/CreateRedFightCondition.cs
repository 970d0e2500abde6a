/*
 * Creation condition for the red tier: the parent chain checks clovers and creation tickets, then
 * LackRedTicket is added when no red tickets remain.
 */
using System.Collections.Generic;
using protocol;

public class CreateRedFightCondition:BaseCreatFightCondition
{
    public CreateRedFightCondition()
    {

    }

    public override List<EnterRoomLack> GetLackList()
    {
        base.GetLackList();
        if (mySelf.RedTickeyNum <= 0)
        {
            lackConditionList.Add(EnterRoomLack.LackRedTicket);
        }
        return lackConditionList;
    }
}
