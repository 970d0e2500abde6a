/// <summary>
/// Gets the roll the player made in the rookie fight (force level or slot index).
/// </summary>
public delegate void RookieRollDiceDelegate(int value);
