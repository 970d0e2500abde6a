/*
 * Maps a battle mode to level data that holds the current room condition. Each of the Low, Medium
 * and High subclasses starts on its entry condition and can switch between its entry and creation
 * conditions.
 */
using config;
using protocol;

public abstract class BaseFightLevelData
{
    protected BaseFightCondition curFightCondition;
    
    public BaseFightCondition GetFightCondition()
    {
        return curFightCondition;
    }

    public static BaseFightLevelData GetFightLevelData(ModelType fightLevelType)
    {
        switch (fightLevelType)
        {
            case ModelType.Low:
            {
                return new LowFightLevelData();
            }
            case ModelType.Medium:
            {
                return new MediumFightLevelData();
            }
            case ModelType.High:
            {
                return new HighFightLevelData();
            }
        }
        // Any other mode, such as Computer or Training, yields null.
        return null;
    }

    public abstract void ClearCurChanceCard();
    public abstract void ToCreatFightCondition();
    public abstract void ToEnterFightCondition();
}
