// Stand-in: interop declaration of the XArrayDB type of the XArrayDBObject type library.
// braneTia uses XArrayDBObject.XArrayDB only as a property type and calls none of its members,
// so it is declared as an empty interface; no GUID or member of the real library is given.
namespace XArrayDBObject
{
    /// <summary>
    /// Array object as braneTia passes it around (arrXDBConnectSet, DBPrefixes).
    /// </summary>
    public interface XArrayDB
    {
    }
}
