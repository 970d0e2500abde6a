/// <summary>
/// Hero quality as the hero config numbers it, from C = 1 to S = 5.
/// </summary>
public enum PlayerQualityState
{
    C = 1,
    B = 2,
    A = 3,
    APlus = 4,
    S = 5,
}
