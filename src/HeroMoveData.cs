/// <summary>
/// Carries one hero move: a distance, a speed with NormalSpeed and DoubleSpeed as presets, and a
/// completion delegate.
/// </summary>
public class HeroMoveData
{
    public const float NormalSpeed = 1f;
    public const float DoubleSpeed = 2f;

    public int distance;
    public float speed = 1f;
    public PlayAnimationDoneDelegate playAnimationDoneDelegate;

	public HeroMoveData(int dis, float speed, PlayAnimationDoneDelegate dele)
    {
        this.distance = dis;
        this.speed = speed;
	    playAnimationDoneDelegate = dele;
	}
}
