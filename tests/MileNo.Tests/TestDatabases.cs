using System;
using System.IO;

namespace MileNo.Tests
{
    /// <summary>
    /// Fresh copies of the database files the build makes from the schemas, one per test.
    /// </summary>
    internal static class TestDatabases
    {
        /// <summary>A new local store, copied from the seed file MileNoDB.</summary>
        public static string NewLocalStore() => CopyOf("MileNoDB");

        /// <summary>A new facility database, copied from the template MileNo.mdb.</summary>
        public static string NewFacilityDatabase() => CopyOf("MileNo.mdb");

        private static string CopyOf(string fileName)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + fileName);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName), path);
            return path;
        }
    }
}
