/*
 * Appends timestamped lines to Log.txt under LocalApplicationData\MileNo\Logs, creating the folder
 * and file first when they are missing.
 */
using System;
using System.IO;

namespace RalviTo.Utilities
{
    public class LogHelper
    {
        private static readonly string SDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"MileNo\Logs");

        public static void AddLog(string msg)
        {
            if (!Directory.Exists(SDirectory))
            {
                Directory.CreateDirectory(SDirectory);
            }

            if (!File.Exists(Path.Combine(SDirectory, "Log.txt")))
            {
                File.Create(Path.Combine(SDirectory, "Log.txt")).Close();
            }

            // Opens the file in append mode and closes it on each call. The stamp uses the current
            // culture's short date and time, followed by the message.
            using (StreamWriter sw = new StreamWriter(Path.Combine(SDirectory, "Log.txt"), true))
            {
                DateTime dt = DateTime.Now;
                string strToWrite = dt.ToShortDateString() + " " + dt.ToShortTimeString() + " " + msg;
                sw.WriteLine(strToWrite);
            }
        }
    }
}
