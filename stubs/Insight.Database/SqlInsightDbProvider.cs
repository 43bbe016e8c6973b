// Stand-in for Insight.Database's SqlInsightDbProvider: the local store registers the provider
// before its first query. The stand-in hands every call on to Dapper, which works on any ADO.NET
// connection, so there is no provider to register.
namespace Insight.Database
{
    public static class SqlInsightDbProvider
    {
        public static void RegisterProvider()
        {
        }
    }
}
