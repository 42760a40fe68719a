/*
 * Rank list row: rank, account, byte-array name, level, head ID, total force and alliance name.
 */
namespace STCCMD {
	public struct  RankListUnit{
		public const int len3 = 32;
		public const int len8 = 32;
		public uint nRank1;
		public ulong nAccountID2;
		public byte[] szName4;
		public uint nLevel5;
		public uint nHeadID6;
		public uint nTotalForce7;
		public byte[] szAllianceName9;
	}
}
