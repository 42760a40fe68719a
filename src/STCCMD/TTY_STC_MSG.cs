/*
 * Lists six message identifiers with explicit int values, 3 through 7 and then 32. This is a
 * separate type from STC_MSG, so converting between them needs a cast.
 */
namespace STCCMD
{
    internal enum TTY_STC_MSG
    {
        TTY_LPGAMEPLAY_CLIENT_LOGIN_RST = 3,
        TTY_LPGAMEPLAY_CLIENT_CREATECHAR_RST = 4,
        TTY_LPGAMEPLAY_CLIENT_CREATEACCOUNT_RST = 5,
        TTY_LPGAMEPLAY_CLIENT_GAME_CMD = 6,
        TTY_LPGAMEPLAY_CLIENT_LOGOUT_RST = 7,
        TTY_LPGAMEPLAY_CLIENT_NOTIFY = 32,
    }
}
