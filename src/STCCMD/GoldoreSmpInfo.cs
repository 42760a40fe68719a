/*
 * Per-account flags, stored as bytes, for fetching gold and watering the tree.
 */
namespace STCCMD {
	internal struct GoldoreSmpInfo{
		public ulong nAccountID1;
		public byte bCanFetchGold2;
		public byte bCanWaterChristmasTree3;
	}
}
