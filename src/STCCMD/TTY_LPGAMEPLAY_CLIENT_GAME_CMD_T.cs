/*
 * Pairs a one-byte nCmd1 with an unsigned 32-bit nGameCmd2.
 */
namespace STCCMD
{
    public struct TTY_LPGAMEPLAY_CLIENT_GAME_CMD_T
    {
        public byte nCmd1;
        public uint nGameCmd2;
    }
}
