/// <summary>
/// Ids of the props a player can hold (HeroBeh.PropList).
/// </summary>
public enum NormalPropEnum
{
    NPE_ROADBLOCK,
}
