/*
 * Keeps the latest trap quest result, which SetTrapAward replaces, alongside a needFetchAward
 * flag.
 */
using GAMECMD;
using Logic;
using LibCSharpTool;

namespace GamePlayMode
{
    public class TrapMode : BaseMode
    {
        public STC_GAMECMD_GET_QUEST_BUILDING_TRAP_T trapQueset;
        public bool needFetchAward;
        public void SetTrapAward(STC_GAMECMD_GET_QUEST_BUILDING_TRAP_T trapAward)
        {
            trapQueset = trapAward;
        }
    }
}
