/*
 * Level data for High mode: it starts on the red-ticket entry condition, can switch to the
 * red-ticket creation condition, and clears the stored high-mode chance card.
 */
using config;

public class HighFightLevelData: BaseFightLevelData
{
    public HighFightLevelData()
    {
        ToEnterFightCondition();
    }

    public override void ClearCurChanceCard()
    {
        DataModule.Instance().MySelfDAO.HighChanceCardId = string.Empty;
    }

    public override void ToCreatFightCondition()
    {
        curFightCondition = new CreateRedFightCondition();
    }

    public override void ToEnterFightCondition()
    {
        curFightCondition = new EnterRedFightCondition();
    }
}
