using System;
using System.Runtime.InteropServices;

namespace EvveLio.Utilities
{
    public static class SystemTime
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public ushort wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);

        /// <summary>Sets the system clock to the given time (kernel32 takes it in UTC).</summary>
        public static bool SetSystemTime(DateTime time)
        {
            DateTime utc = time.ToUniversalTime();
            SYSTEMTIME st = new SYSTEMTIME
            {
                wYear = (ushort)utc.Year, wMonth = (ushort)utc.Month, wDayOfWeek = (ushort)utc.DayOfWeek,
                wDay = (ushort)utc.Day, wHour = (ushort)utc.Hour, wMinute = (ushort)utc.Minute,
                wSecond = (ushort)utc.Second, wMilliseconds = (ushort)utc.Millisecond
            };
            return SetSystemTime(ref st);
        }
    }
}
