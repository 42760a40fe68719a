/*
 * Log record locating a gold mine by signed area, class and index.
 */
namespace STCCMD {
	internal struct OldCombatLog_WorldGoldMine{
		public int nArea1;
		public int nClass2;
		public int nIdx3;
	}
}
