/*
 * Value record for an instance: ID, byte-array name, levels, player count and creator ID.
 */
namespace STCCMD {
	internal struct InstanceDesc{
		public const int len2 = 32;
		public ulong nInstanceID1;
		public byte[] szName3;
		public int nCurLevel4;
		public int nLeaderLevel5;
		public int nNumPlayer6;
		public ulong nCreatorID7;
	}
}
