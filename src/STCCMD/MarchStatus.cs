/*
 * March status record with event, combat and march types, timing, position, a byte-array name and
 * an extra data array.
 */
namespace STCCMD {
	public struct  MarchStatus{
		public const int nLen8 = 32;
		public const int nLen10 = 2;
		public uint nType1;
		public ulong nEventID2;
		public uint nCombatType3;
		public uint nMarchType4;
		public uint nMarchTime5;
		public uint nPosX6;
		public uint nPosY7;
		public byte[] szName9;
		public uint[] nExtData11;
	}
}
