/*
 * Like ItemDesc, but the Excel ID and count fields are unsigned.
 */
namespace STCCMD {
	internal struct ItemUnit{
		public ulong nItemID1;
		public uint nExcelID2;
		public uint nNum3;
	}
}
