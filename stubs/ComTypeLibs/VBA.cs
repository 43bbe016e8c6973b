// Stand-in: interop declaration of the Collection type of the VB6 runtime type library (VBA).
// braneTia uses VBA.Collection only as a return and property type and calls none of its members,
// so it is declared as an empty interface; no GUID or member of the real library is given.
namespace VBA
{
    /// <summary>
    /// VB6 Collection object as braneTia passes it around (pbFindAllPorts, pbAutoConfiguration,
    /// gcolTags).
    /// </summary>
    public interface Collection
    {
    }
}
