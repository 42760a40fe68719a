/*
 * Value record: account ID, byte-array name, level and head ID.
 */
namespace STCCMD {
	public struct EnemyUnit{
		public const int len2 = 32;
		public ulong nAccountID1;
		public byte[] szName3;
		public uint nLevel4;
		public uint nHeadID5;
	}
}
