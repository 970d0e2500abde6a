/// <summary>
/// Team colour in a team fight: players 0 and 1 are Red, the others Blue.
/// </summary>
public enum FightTeamType
{
    Red,
    Blue,
}
