/*
 * Reply with a result code and a quest type; its nested enum lists negative error codes.
 */
namespace STCCMD {
	internal struct STC_GAMECMD_ACCEPT_DAILY_QUEST_T{
		public int nRst1;
		public uint nType2;
		public enum enum_rst: int {
			RST_OK = 0,
			RST_ACCEPTED = -1,
			RST_NO_FREE_TIMES = -2,
			RST_DB_ERR = -200,
			RST_SQL_ERR = -201,
		}
	}
}
