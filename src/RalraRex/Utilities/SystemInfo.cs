using System;

namespace RalraRex.Utilities
{
    public static class SystemInfo
    {
        /// <summary>The folder of the running program, where the main executable and config\ live.</summary>
        public static string getAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        }
    }
}
