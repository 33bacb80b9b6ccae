/*
 * Stops, starts and registers the parts of the installed client. What fails is logged, not thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using RalraRex.Utilities;

namespace InstMgr
{
    public static class InstallManagement
    {
        /// <summary>The client's Windows service.</summary>
        public const string ServiceName = "RalraRex";

        /// <summary>The shell extension library in the program's folder.</summary>
        public const string ShellExtensionLibrary = "RalraRexShellExt.dll";

        /// <summary>Stops the service, then ends the app's processes.</summary>
        public static void KillServiceForUninstall(string appName)
        {
            try
            {
                using (ServiceController service = new ServiceController(ServiceName))
                {
                    if (service.Status != ServiceControllerStatus.Stopped)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    }
                }
            }
            catch (Exception e)
            {
                Logger.logException(e, Logger.LogFile.Wizard);
            }
            KillApp(appName);
        }

        /// <summary>Registers the shell extension library with regsvr32.</summary>
        public static void RegisterShellExtensions()
        {
            try
            {
                string library = Path.Combine(SystemInfo.getAppPath(), ShellExtensionLibrary);
                using (Process regsvr = Process.Start(new ProcessStartInfo("regsvr32", "/s \"" + library + "\"") { UseShellExecute = false }))
                {
                    regsvr.WaitForExit(30000);
                    if (regsvr.ExitCode != 0)
                        throw new InvalidOperationException("regsvr32 failed with code " + regsvr.ExitCode);
                }
            }
            catch (Exception e)
            {
                Logger.logException(e, Logger.LogFile.Wizard);
            }
        }

        /// <summary>Ends every process named appName.</summary>
        public static void KillApp(string appName)
        {
            foreach (Process process in Process.GetProcessesByName(appName))
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch (Exception e)
                {
                    Logger.logException(e, Logger.LogFile.Wizard);
                }
            }
        }
    }
}
