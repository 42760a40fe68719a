/*
 * Keeps the player's attribute record and refreshes it from a character-attribute result. Call
 * copies each payload field into playerAttribute under the same name without its number. Call is
 * internal because its parameter type is internal, and C# rejects a public method with a less
 * accessible parameter.
 */
using System;
using GAMECMD;
using Logic;
using LibCSharpTool;

namespace GamePlayMode
{
    public class PlayerMode : BaseMode
    {
        //所有玩家属性状态
        public ProtoCharAtbData playerAttribute;
        //call
        internal void Call(STC_GAMECMD_GET_CHAR_ATB_T atb)
        {
            // nRst1 is never read, so the record is overwritten whatever result code arrived.
            playerAttribute.nAccountID = atb.nAccountID2;
            playerAttribute.szName = atb.szName4;
            playerAttribute.nLastLoginTime = atb.nLastLoginTime5;
            playerAttribute.nLastLogoutTime = atb.nLastLogoutTime6;
            playerAttribute.nFood = atb.nFood7;
            playerAttribute.nWood = atb.nWood8;
            playerAttribute.nOre = atb.nOre9;
            playerAttribute.nGold = atb.nGold10;
            playerAttribute.nDiamond = atb.nDiamond11;
            playerAttribute.nTotalDiamond = atb.nTotalDiamond12;
            playerAttribute.nLevel = atb.nLevel13;
            playerAttribute.nExp = atb.nExp14;
            playerAttribute.nHeadID = atb.nHeadID15;
            playerAttribute.nPosX = atb.nPosX16;
            playerAttribute.nPosY = atb.nPosY17;
            playerAttribute.nVip = atb.nVip18;
            playerAttribute.nVipPoint = atb.nVipPoint19;
            playerAttribute.bVipDisplay = atb.bVipDisplay20;
            playerAttribute.bBinded = atb.bBinded21;
            playerAttribute.nNotificationID = atb.nNotificationID22;
            playerAttribute.nGuideStep = atb.nGuideStep23;
            playerAttribute.nAddBuildNum = atb.nAddBuildNum24;
            playerAttribute.nGuildID = atb.nGuildID25;
            playerAttribute.szGuildName = atb.szGuildName27;
            playerAttribute.szSignature = atb.szSignature29;
            playerAttribute.nTotalBuildNum = atb.nTotalBuildNum30;
            playerAttribute.nFriendBuyTimes = atb.nFriendBuyTimes31;
            // This is the last field of the result. A field added to STC_GAMECMD_GET_CHAR_ATB_T
            // does not reach playerAttribute unless a line is added here.
            playerAttribute.bGuideQuestFinished = atb.bGuideQuestFinished32;
        }

        //获取通知中心信息
        public void GetNotification(object sender, EventArgs e)
        {
        }
        //玩家公会信息
        public void PlayerGuildMessgae(object sender, EventArgs e)
        {
        }
    }
}
