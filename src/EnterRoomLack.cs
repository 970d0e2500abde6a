/// <summary>
/// What the player lacks to create or enter a room; None when nothing is lacking.
/// </summary>
public enum EnterRoomLack
{
    None,
    LackClover,
    LackBlueTicket,
    LackRedTicket,
    LackCreatTicket,
}
