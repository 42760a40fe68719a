/*
 * Holds world-conquest status, deployment data and one flag per stage award kind. Clear resets all
 * three.
 */
using GAMECMD;

namespace GamePlayMode
{
    public class WorldConquestMode : BaseMode
    {
        public STC_GAMECMD_GET_WORLD_CONQUEST_STATUS_T worldConquestInfo;
        public STC_GAMECMD_GET_WORLD_CONQUEST_DEPLOY_ID_T deploy;
        /// <summary>
        /// The array is sized by NUM, the last member, so it has five entries. Adding a member
        /// before NUM enlarges the array and Clear's loop together.
        /// </summary>
        public bool[] fetchStates = new bool[(int)stage_award_state.NUM];

        public void Clear()
        {
            worldConquestInfo = new STC_GAMECMD_GET_WORLD_CONQUEST_STATUS_T();
            deploy = new STC_GAMECMD_GET_WORLD_CONQUEST_DEPLOY_ID_T();
            for (int i = 0; i < (int)stage_award_state.NUM; ++i)
            {
                fetchStates[i] = false;
            }
        }

        public enum stage_award_state
        {
            TwoStar = 0,
            NoDead,
            NoRebirth,
            NoSpeedUp,
            ThreeStar,
            NUM,
        };
    }
}
