/*
 * Raid log entry with one Excel ID and its signed count.
 */
namespace STCCMD {
	internal struct OldCombatLog_PVE_Raid{
		public int nExcelID1;
		public int nNum2;
	}
}
