/*
 * RED_TICKET is 0 here, while TicketTypeEnum uses 0 for none.
 */
namespace protocol
{
	public enum TicketType
	{
		RED_TICKET,
		BLUE_TICKET,
		CREATE_ROOM_TICKET
	}
}
