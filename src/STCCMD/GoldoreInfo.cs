/*
 * Holds an auto ID, level, countdown and state, with nested state codes 0 to 2.
 */
namespace STCCMD {
	internal struct GoldoreInfo{
		public uint nAutoID1;
		public uint nLevel2;
		public uint nCountDownTime3;
		public uint nState4;
		public enum enum_rst: int {
			state_none = 0,
			state_producing = 1,
			state_can_fetch = 2,
		}
	}
}
