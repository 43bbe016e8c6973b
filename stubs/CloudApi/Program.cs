// Stand-in for the maker's cloud web API: starts CloudServer on the prefix given on the command
// line (default http://127.0.0.1:5080/) until Enter is pressed.
using System;

namespace CloudApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
            var server = new CloudServer(prefix);
            server.Start();
            Console.WriteLine("Cloud API stand-in listening on " + server.Prefix + " (Enter stops it)");
            if (Console.ReadLine() == null)
            {
                // No console input (run in the background): serve until the process is ended.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            server.Stop();
        }
    }
}
