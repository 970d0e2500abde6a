/// <summary>
/// Monopoly tip shown: a warning to the team close to a monopoly, a chance to the others.
/// </summary>
public enum MonopolyTipType
{
    None,
    Warning,
    Chance,
}
