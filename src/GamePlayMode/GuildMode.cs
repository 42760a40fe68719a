/*
 * Holds the guild play mode's data in one public field.
 */
using GAMECMD;
using Logic;
using LibCSharpTool;


namespace GamePlayMode
{
    public class GuildMode : BaseMode
    {
        public ProtoGuildData guildInfo;
    }
}
