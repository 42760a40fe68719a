/*
 * Value record placing a gem ID into a numbered, typed slot of an equipment ID.
 */
namespace STCCMD {
	internal struct GemDesc{
		public ulong nEquipID1;
		public int nSlotIdx2;
		public int nSlotType3;
		public int nExcelID4;
		public ulong nGemID5;
	}
}
