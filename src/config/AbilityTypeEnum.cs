/*
 * Names the ability kinds; no member has an explicit value, so each one's number is its position
 * from 0, and inserting or reordering members shifts every later value.
 */
namespace config
{
	public enum AbilityTypeEnum
	{
		P_PrisionBreak,
		P_BonusWin,
		specialFeeDiscount,
		P_GoldChanceCard,
		buildDiscount,
		diceControl,
		purchaseDiscount,
		tollDiscount,
		tollPurchaseDiscount,
		extraExp,
		extraGold,
		extraComPetPoint,
		P_RollDouble,
		diceOddEvenNum,
		extraGold_buff,
		P_Defense_Buff,
		addBeginCash,
		P_Uptoll,
		bonusWinExtraCash,
		P_FirstRollPrisionBreak,
		P_FirstRollDouble,
		P_BonusWinFristRound,
		diceControl_Buff,
		P_bonusfailExtraReward,
		P_FreeTrain,
		P_FreeCelebraton,
		P_FreeTax,
		P_RollDoubleItem,
		P_StartTwiceCash,
		P_FreeFirstToll,
		loanDiscount,
		P_FristRollCash,
		repayBuildCash
	}
}
