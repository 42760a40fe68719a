/*
 * Single-field record holding a signed count for instance loot.
 */
namespace STCCMD {
	internal struct OldCombatLog_InstanceLoot{
		public int nNum1;
	}
}
