/*
 * Friend entry with the same fields as FriendApplyUnit and EnemyUnit.
 */
namespace STCCMD {
	public struct  FriendUnit{
		public const int len2 = 32;
		public ulong nAccountID1;
		public byte[] szName3;
		public uint nLevel4;
		public uint nHeadID5;
	}
}
