/*
 * Declares BaseMode, an empty class with no members, in GamePlayMode.
 */
namespace GamePlayMode
{
    public class BaseMode
    {
    }
}
