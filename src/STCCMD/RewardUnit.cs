/*
 * Reward entry: type, count, extra data and a 64-bit ID.
 */
namespace STCCMD {
	internal struct RewardUnit{
		public uint nType1;
		public uint nNum2;
		public uint nData3;
		public ulong nID4;
	}
}
