/*
 * Level data for Medium mode: it starts on the blue-ticket entry condition, can switch to the
 * blue-ticket creation condition, and clears the stored medium-mode chance card.
 */
using config;

public class MediumFightLevelData:BaseFightLevelData
{
    public MediumFightLevelData()
    {
        ToEnterFightCondition();
    }

    public override void ClearCurChanceCard()
    {
        DataModule.Instance().MySelfDAO.MediumChanceCardId = string.Empty;
    }

    public override void ToCreatFightCondition()
    {
        curFightCondition = new CreateBlueFightCondition();
    }

    public override void ToEnterFightCondition()
    {
        curFightCondition = new EnterBlueFightCondition();
    }
}
