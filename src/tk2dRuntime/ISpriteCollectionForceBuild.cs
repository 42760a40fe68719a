/*
 * Declares an interface with a bool query that takes a tk2dSpriteCollectionData and a
 * parameterless ForceBuild.
 */
namespace tk2dRuntime
{
    public interface ISpriteCollectionForceBuild
    {
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
