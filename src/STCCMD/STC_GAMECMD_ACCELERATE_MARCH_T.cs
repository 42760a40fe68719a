/*
 * Reply to a march speed-up: result code, event ID, time and diamonds; enum_rst holds 0 for OK and
 * negative errors.
 */
namespace STCCMD {
	internal struct STC_GAMECMD_ACCELERATE_MARCH_T{
		public int nRst1;
		public ulong nEventID2;
		public uint nTime3;
		public uint nDiamond4;
		public enum enum_rst: int {
			RST_OK = 0,
			RST_NO_EVENT = -1,
			RST_NO_NEED_ACCE = -2,
			RST_CANNOT_ACCE = -3,
			RST_DISCOUNT_ERR = -4,
			RST_DIAMOND_NOT_ENOUTH = -5,
			RST_DB_ERR = -200,
			RST_SQL_ERR = -201,
		}
	}
}
