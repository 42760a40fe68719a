/*
 * Lottery slot: byte type code, 32-bit data and a byte top-reward flag.
 */
namespace STCCMD {
	internal struct LotteryEntry{
		public byte nType1;
		public uint nData2;
		public byte bTopReward3;
	}
}
