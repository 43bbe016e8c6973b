using System;
using System.IO;

namespace MileNo.Tests
{
    /// <summary>
    /// Fresh copies of the database files the build makes from the schemas, one per test.
    /// </summary>
    internal static class TestDatabases
    {
        /// <summary>
        /// Every test reaches this class before the program's code, so the program's local
        /// application data folder (XDG_DATA_HOME under Mono) is a temporary one from the start
        /// and nothing lands in the real home folder, whatever order the tests run in.
        /// </summary>
        static TestDatabases()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "MileNoTests" + Guid.NewGuid().ToString("N")));
        }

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
