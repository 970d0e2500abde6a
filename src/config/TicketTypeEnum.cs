/*
 * Ticket kinds with none as 0, so a default value means no ticket.
 */
namespace config
{
	public enum TicketTypeEnum
	{
		none,
		bluecard,
		redcard
	}
}
