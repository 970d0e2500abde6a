/// <summary>
/// Called when the take-over panel is done.
/// </summary>
public delegate void FightTakeOverDelegate();
