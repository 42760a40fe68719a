/*
 * Value record tying one equipment ID, type and Excel ID to a hero ID.
 */
namespace STCCMD {
	internal struct EquipDesc{
		public ulong nEquipID1;
		public int nEquipType2;
		public int nExcelID3;
		public ulong nHeroID4;
	}
}
