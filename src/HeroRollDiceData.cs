/// <summary>
/// Carries two dice points and a completion delegate; IsInRange is true only when both points are
/// from 1 to 6.
/// </summary>
public class HeroRollDiceData
{
    public int point1;
    public int point2;
    public PlayAnimationDoneDelegate playAnimationDoneDelegate;

    public HeroRollDiceData(int p1, int p2, PlayAnimationDoneDelegate dele)
    {
        this.point1 = p1;
        this.point2 = p2;
        playAnimationDoneDelegate = dele;
    }

    public bool IsInRange()
    {
        return point1 > 0 && point1 < 7 && point2 > 0 && point2 < 7;
    }
}
