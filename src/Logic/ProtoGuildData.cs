/*
 * Declares ProtoGuildData, an empty class in the Logic namespace.
 */
namespace Logic
{
    public class ProtoGuildData
    {
    }
}
