/*
 * Award reply carrying only a money type and an amount, with no result code.
 */
namespace STCCMD {
	internal struct STC_GAMECMD_ADCOLONY_AWARD_T{
		public uint nMoneyType1;
		public uint nMoneyNum2;
	}
}
