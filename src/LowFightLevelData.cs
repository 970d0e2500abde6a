/*
 * Level data for Low mode: no ticket is needed, so entry uses the plain clover check and creation
 * adds only the creation-ticket check.
 */
using config;

public class LowFightLevelData:BaseFightLevelData
{
	public LowFightLevelData()
	{
        ToEnterFightCondition();
	}

    public override void ClearCurChanceCard()
    {
        DataModule.Instance().MySelfDAO.LowChanceCardId = string.Empty;
    }

    public override void ToCreatFightCondition()
    {
        curFightCondition = new BaseCreatFightCondition();
    }

    public override void ToEnterFightCondition()
    {
        curFightCondition = new BaseFightCondition();
    }
}
