// Imported by the GamePlayMode files; nothing is reached through it.
namespace LibCSharpTool
{
}
