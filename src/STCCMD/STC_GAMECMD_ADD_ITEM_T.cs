/*
 * Reply holding just a result code: 0 for OK, and -200 or -201 for errors.
 */
namespace STCCMD {
	internal struct STC_GAMECMD_ADD_ITEM_T{
		public int nRst1;
		public enum enum_rst: int {
			RST_OK = 0,
			RST_DB_ERR = -200,
			RST_SQL_ERR = -201,
		}
	}
}
