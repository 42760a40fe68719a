/*
 * Login result codes numbered 1 to 5, with 1 meaning success.
 */
namespace STCCMD {
	internal enum LOGIN_RST: int {
		TTY_LOGIN_RST_SUCCEED = 1,
		TTY_LOGIN_RST_BADACCOUNT = 2,
		TTY_LOGIN_RST_BADPASS = 3,
		TTY_LOGIN_RST_ALREADYINTHIS = 4,
		TTY_LOGIN_RST_ALREADYINOTHER = 5,
	}
}
