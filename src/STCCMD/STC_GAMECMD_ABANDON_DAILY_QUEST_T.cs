/*
 * Reply carrying a single result code; its nested enum lists 0 for OK and negative error codes.
 */
namespace STCCMD {
	internal struct STC_GAMECMD_ABANDON_DAILY_QUEST_T{
		public int nRst1;
		public enum enum_rst: int {
			RST_OK = 0,
			RST_REWARD_NOT_FETCH = -1,
			RST_NO_ACCEPTED_QUEST = -2,
			RST_REFRESH_FAIL = -3,
			RST_DB_ERR = -200,
			RST_SQL_ERR = -201,
		}
	}
}
