/*
 * Writes timestamped lines to one log file per category under the program's logs folder, creating
 * the folder when needed; logException goes through logMessage.
 */
using System;
using System.IO;

namespace RalraRex.Utilities
{
    /// <summary>Appends to one log file per LogFile, in the logs folder beside the program.</summary>
    public static class Logger
    {
        public enum LogFile
        {
            APPLICATION,
            Wizard,
            General,
            debug,
            c_RalraRexV2_Log
        }

        private static readonly object Sync = new object();

        public static string logPath(LogFile file)
        {
            // The enum member's name is the file name: LogFile.Wizard writes to logs/Wizard.log.
            return Path.Combine(SystemInfo.getAppPath(), "logs", file + ".log");
        }

        public static void logMessage(string message, LogFile file)
        {
            try
            {
                // One lock shared by all files keeps lines from concurrent threads in this process
                // from interleaving.
                lock (Sync)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logPath(file)));
                    // Each line starts with the local time to the millisecond, then a space and
                    // the message.
                    File.AppendAllText(logPath(file), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // logging must never break the caller
            }
        }

        public static void logException(Exception e, LogFile file)
        {
            // A null exception still leaves a line, which reads "null exception".
            logMessage(e == null ? "null exception" : e.ToString(), file);
        }
    }
}
