/*
 * Builds file paths and connection strings. It gives per-user folders under LocalApplicationData
 * for the SQLite store and facility databases, the MileNo.mdb template beside the running
 * assembly, cleaned file names and a Jet OLE DB connection string.
 */
using System;
using System.IO;
using System.Reflection;

namespace RalviTo.Utilities
{
    public static class DatabaseHelper
    {
        static public string LocalSqlLitePath()
        {
            var localMileNoDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),@"MileNo\IxvadorXSDB");
            return localMileNoDir;
        }
        static public string LocalDatabasePath()
        {
            var localMileNoDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MileNo\FacilityDBs");
            return localMileNoDir;
        }

        static public string TemplateDatabasePath()
        {
            var curAssemblyDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            return Path.Combine(curAssemblyDir, "MileNo.mdb");
        }

        /// <summary>
        /// Removes each invalid file-name or path character rather than replacing it; for example,
        /// on Windows 'A/B:C' becomes 'ABC'.
        /// </summary>
        static public string GetLegalFileName(string requestedFileName)
        {
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            foreach (char c in invalidChars)
            {
                requestedFileName = requestedFileName.Replace(c.ToString(), "");
            }
            return requestedFileName;
        }
        /// <summary>
        /// Throws on a null or empty dbPath. Otherwise returns the same text as
        /// DataModelConstants.PROVIDER_DATA_SOURCE with the path filled in.
        /// </summary>
        static public string JetConnectionString(string dbPath)
        {
            if (string.IsNullOrEmpty(dbPath)) throw new ArgumentNullException("dbPath");
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};", dbPath);
        }
    }
}
