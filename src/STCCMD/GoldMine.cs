/*
 * Value record locating a mine by area, level and index, with holder's account, head ID and name.
 */
namespace STCCMD {
	public struct  GoldMine{
		public const int len6 = 32;
		public uint nArea1;
		public uint nLevel2;
		public uint nIdx3;
		public ulong nAccountID4;
		public uint nHeadID5;
		public byte[] szName7;
	}
}
