/*
 * Loot entry: item ID, Excel ID and count, the same layout as ItemDesc.
 */
namespace STCCMD {
	public struct  InstanceLootDesc{
		public ulong nItemID1;
		public int nExcelID2;
		public int nNum3;
	}
}
