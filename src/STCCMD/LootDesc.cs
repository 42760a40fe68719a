/*
 * Minimal loot entry: Excel ID and count, with no item ID.
 */
namespace STCCMD {
	internal struct LootDesc{
		public int nExcelID1;
		public int nNum2;
	}
}
