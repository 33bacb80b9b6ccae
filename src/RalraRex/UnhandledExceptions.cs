/*
 * Logs otherwise uncaught exceptions to the APPLICATION log. One handler is shaped for a thread
 * exception event and the other for the app domain's unhandled exception event.
 */
using System;
using System.Threading;
using RalraRex.Utilities;

namespace RalraRex
{
    /// <summary>Logs exceptions that nothing else caught.</summary>
    public static class UnhandledExceptions
    {
        public static void handleThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Logger.logException(e.Exception, Logger.LogFile.APPLICATION);
        }

        public static void handleException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; anything else becomes null and is logged
            // as "null exception".
            Logger.logException(e.ExceptionObject as Exception, Logger.LogFile.APPLICATION);
        }
    }
}
