/*
 * Builds a SQLite database file from a schema script. Any existing file at the target path is
 * deleted, then the whole script runs as one command on a new connection, which creates the file.
 * Wrong arguments exit with code 2.
 */
using System;
using System.Data.SQLite;
using System.IO;

namespace MakeDb
{
    /// <summary>
    /// Makes a database file from a schema script: MakeDb schema.sql database-file.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: MakeDb schema.sql database-file");
                return 2;
            }
            if (File.Exists(args[1])) File.Delete(args[1]);
            using (var connection = new SQLiteConnection("Data Source=" + args[1]))
            using (var command = new SQLiteCommand(File.ReadAllText(args[0]), connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
            return 0;
        }
    }
}
