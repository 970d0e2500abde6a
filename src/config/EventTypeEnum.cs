/*
 * The last four mirror CardTypeEnum's cards at 17 to 20, not 0 to 3, so casting between the enums
 * mismatches.
 */
namespace config
{
	public enum EventTypeEnum
	{
		ArrestPrision,
		HoldCelebration,
		MoveToTransport,
		MoveToStart,
		MoveToTax,
		MoveToGamble,
		MoveToCelebration,
		DoubleToll,
		SellTile,
		GiveTile,
		ExchangeTile,
		StormTile,
		MagneticStormTile,
		PosionTiles,
		AeroliteTile,
		AtomicBombTiles,
		CharityShare,
		AngleCard,
		DefenseCard,
		BailCard,
		HalfFareCard
	}
}
