/*
 * Members are listed alphabetically and numbered by position from 0, so inserting one in its
 * alphabetical place renumbers every member after it, and anything storing or comparing these
 * numbers must change with them.
 */
namespace config
{
	public enum DecribeEnumType
	{
		ArriveAirport,
		DoubleThreeTimes,
		FailEscapingDesert,
		FallIntoDesert,
		GetInvitationButNoSeat,
		HeHasNoLandToExchange,
		HouseOwnerGone,
		IHaveNoLandToExchange,
		LoanDiamondLimit,
		MoneyNotEnoughBuyGround,
		NoCityToExchange,
		NoLandForCityDonation,
		NoLandForDonation,
		NoLandHoldCelebration,
		NoLandInStartPoint,
		NoLandSoTaxFree,
		NoLandToLaunchAtomicBomb,
		NoLandToLaunchVirus,
		NoLandToSendEarthquake,
		NoLandToSendHaze,
		NoLandToSendPowerCut,
		NoMoneyForAuction,
		NoMoneyForCelebration,
		NoMoneyForGambling,
		NoMoneyForPrisonBreak,
		NoMoneyForTravel,
		NoMoneyHoldCelebration,
		NoMoneyTakeOver,
		NoMoneyToBuyGround,
		NoMoneyToUpgrade,
		NoMoreBuildingInThisTurn,
		NoOlympicNoPay,
		SelectSportsMeetPlace,
		SelectWorldTravelPlace,
		SucceedEscapingDesert
	}
}
