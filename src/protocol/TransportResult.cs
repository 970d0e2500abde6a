/*
 * Transport outcomes: LackOfCash 0, Cancel 1, Done 2, with success last.
 */
namespace protocol
{
	public enum TransportResult
	{
		LackOfCash,
		Cancel,
		Done
	}
}
