namespace GAMECMD
{
    /// <summary>
    /// One building quest record after the GET_BUILDING_QUEST reply head. Its own layout:
    /// STCCMD.BuildingQuest numbers its fields another way.
    /// </summary>
    public struct BuildingQuest
    {
        public uint nBuildingID1;

        public uint nVal2;

        public byte bFinished3;
    }
}
