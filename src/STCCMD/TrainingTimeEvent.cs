/*
 * Holds two signed times, a 64-bit nHeroID3 and an unsigned nExp4.
 */
namespace STCCMD
{
    internal struct TrainingTimeEvent
    {
        public int nBeginTime1;
        public int nEndTime2;
        public ulong nHeroID3;
        public uint nExp4;
    }
}
