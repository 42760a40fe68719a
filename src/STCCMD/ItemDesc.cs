/*
 * Item entry holding a 64-bit item ID, a signed Excel ID and a count.
 */
namespace STCCMD {
	public struct  ItemDesc{
		public ulong nItemID1;
		public int nExcelID2;
		public int nNum3;
	}
}
