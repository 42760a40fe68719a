/*
 * Carries the player's account, resource, level, VIP, map position, guide and guild values as
 * public fields of one struct. Assigning it copies every number, while the byte-array fields still
 * refer to the same arrays.
 */
namespace Logic
{
    /// <summary>
    /// The player's attributes as the GET_CHAR_ATB reply gives them (PlayerMode.Call).
    /// </summary>
    public struct ProtoCharAtbData
    {
        public ulong nAccountID;
        /// <summary>
        /// Text values such as the name stay raw bytes rather than strings.
        /// </summary>
        public byte[] szName;
        public uint nLastLoginTime;
        public uint nLastLogoutTime;
        public uint nFood;
        public uint nWood;
        public uint nOre;
        public uint nGold;
        public uint nDiamond;
        public uint nTotalDiamond;
        public uint nLevel;
        public uint nExp;
        public uint nHeadID;
        public uint nPosX;
        public uint nPosY;
        public uint nVip;
        public uint nVipPoint;
        public byte bVipDisplay;
        public byte bBinded;
        public uint nNotificationID;
        public uint nGuideStep;
        public uint nAddBuildNum;
        public ulong nGuildID;
        public byte[] szGuildName;
        public byte[] szSignature;
        public uint nTotalBuildNum;
        public uint nFriendBuyTimes;
        public byte bGuideQuestFinished;
    }
}
