/*
 * Runs the final client setup after login. configureAsync starts configure on one background
 * thread, guarded by the shared _configureThread field. configure reports progress through
 * callbacks while it resets backup state, imports server settings, picks default folders, sets a
 * file size limit, clears the file journal, creates the sync folder, optionally reconfigures the
 * Windows service and registers shell extensions. Along the way it sends batches of device debug
 * events to the server. startApplication launches the user interface separately, preferring a
 * scheduled task and falling back to a direct process start. updatePostLoginDefaultSettings writes
 * account and device values into settings.
 */
using System;
using RalraRex.V2;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using RalraRex.Win32;
using RalraRex.Utilities;
using InstMgr;
using System.ServiceProcess;
using EvveLio;
using EvveLio.Request.RequestObjects;
using RalraRex.DatabaseV2;
using RalraRex.Models;
using System.Collections.Generic;
using SharedStack.GlobalSettings;
using Microsoft.Win32;
using RalraRex.AppMenu.Data;
using Microsoft.Win32.TaskScheduler;
using System.Timers;

namespace RalraRex.V2
{
    static class SetupUtils
    {
        /// <summary>
        /// Thread running configure; configureAsync checks it so that a second run cannot start
        /// while one is still alive.
        /// </summary>
        private static Thread _configureThread;

        /// <summary>
        /// Kills the service, sets delayed automatic start in the registry, then tries up to three
        /// starts. Each step catches its own exceptions, so a failed step is logged and the later
        /// steps still run.
        /// </summary>
        public static void configureWindowsService()
        {
            Utilities.Logger.logMessage("Configuring service", Utilities.Logger.LogFile.Wizard);

            ServiceController service = new ServiceController("RalraRex");

            // always kill service
            try
            {
                // Killing first means the start loop below begins from a stopped service; errors
                // are ignored, as when the service is not running.
                InstallManagement.KillServiceForUninstall(Brands.Brand.appName);
                Thread.Sleep(10);
            }
            catch (Exception)
            {
            }

            // set delay start
            try
            {
                // Start = 2 means automatic start and DelayedAutoStart = 1 delays it after boot.
                // If the key does not exist, OpenSubKey returns null and SetValue throws, which
                // the catch below logs.
                using (RegistryKey regkey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\RalraRex", true))
                {
                    regkey.SetValue("DelayedAutoStart", 1);
                    regkey.SetValue("Start", 2);
                    regkey.Flush();
                }
            }
            catch (Exception e)
            {
                Utilities.Logger.logException(e, Utilities.Logger.LogFile.Wizard);
            }

            // start the service
            try
            {
                // Status reads throw when the service is not installed; the outer catch logs that
                // and the start attempts are skipped.
                if (service.CanStop || service.Status == ServiceControllerStatus.Stopped)
                {
                    if (service.Status != ServiceControllerStatus.Running)
                    {
                        int attempts = 0;
                        bool started = false;
                        // Each attempt calls Start and then waits up to 30 seconds for Running. A
                        // timeout throws and counts as a failed attempt, so the worst case is
                        // three attempts of about 30 seconds each. attempts is incremented first,
                        // so the log numbers attempts 1 to 3.
                        while (attempts < 3 && started == false)
                        {
                            try
                            {
                                attempts++;
                                service.Start();
                                service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
                                started = true;
                            }
                            catch (Exception e)
                            {
                                Utilities.Logger.logMessage("Service start failed on attempt: " + attempts, Utilities.Logger.LogFile.Wizard);
                                Utilities.Logger.logException(e, Utilities.Logger.LogFile.Wizard);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.Logger.logException(e, Utilities.Logger.LogFile.Wizard);
            }
            service.Dispose();
        }

        /// <summary>
        /// Picks the command-line arguments from the flags: setupCompleted false with fromPopup
        /// true gives "frompopup". Every other case gives "firststart", with " startbackup"
        /// appended when forceStartBackup is set. For example, true, true, true gives "firststart
        /// startbackup".
        /// </summary>
        public static void startApplication(bool setupCompleted, bool fromPopup, bool forceStartBackup = false)
        {
            try
            {
                Thread.Sleep(100);
                Process appLaunchProc = new Process();
                // The executable is expected beside the running setup executable, in
                // Application.StartupPath.
                appLaunchProc.StartInfo.FileName = Application.StartupPath + "\\" + Brands.Brand.appExecutableName + ".exe";
                if (!setupCompleted && fromPopup)
                {
                    appLaunchProc.StartInfo.Arguments = "frompopup";
                }
                else
                {
                    appLaunchProc.StartInfo.Arguments = "firststart";
                    if (forceStartBackup)
                    {
                        appLaunchProc.StartInfo.Arguments += " startbackup";
                    }
                }

                // need to wait for explorer to be running before starting app
                // or WPF windows will lose focus to explorer.
                Process[] procByName = Process.GetProcessesByName("explorer");
                // Polls every 200 ms with no upper bound, so this blocks until some explorer
                // process exists.
                while (procByName.Length == 0)
                {
                    Thread.Sleep(200);
                    procByName = Process.GetProcessesByName("explorer");
                }

                Logger.logMessage("starting app in user context failed", Logger.LogFile.Wizard);
                // Set only when the task scheduler code throws; it skips the 30 second wait below
                // and goes straight to a direct start.
                bool forceStart = false;

                // register a task to start the app in user context
                try
                {
                    using (TaskService ts = new TaskService())
                    {
                        try
                        {
                            // Deleting first makes the registration below replace any earlier
                            // LaunchApp task; a missing task throws here and is ignored.
                            ts.RootFolder.DeleteTask("LaunchApp");
                        }
                        catch (Exception)
                        {
                            // do nothing
                        }

                        TaskDefinition td = ts.NewTask();
                        td.Settings.StopIfGoingOnBatteries = false;
                        td.Settings.DisallowStartIfOnBatteries = false;
                        td.Settings.RunOnlyIfIdle = false;
                        td.Settings.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
                        td.Settings.AllowDemandStart = true;
                        td.Settings.AllowHardTerminate = true;
                        td.Settings.Hidden = false;
                        // The scheduled task passes "windowlaunch" instead of the firststart or
                        // frompopup arguments built for the direct start.
                        string startInfo = "windowlaunch";
                        if (forceStartBackup)
                        {
                            startInfo += " startbackup";
                        }
                        td.Actions.Add(new ExecAction(appLaunchProc.StartInfo.FileName, startInfo, null));
                        // Monthly trigger on day 30 of every month; the immediate launch comes
                        // from RunEx below.
                        td.Triggers.Add(new MonthlyTrigger(30, MonthsOfTheYear.AllMonths));
                        Microsoft.Win32.TaskScheduler.Task t = ts.RootFolder.RegisterTaskDefinition(@"LaunchApp", td);
                        try
                        {
                            // IgnoreConstraints runs the task at once. If this fails, the app is
                            // started directly from this process instead, and failures of that
                            // start are logged.
                            t.RunEx(TaskRunFlags.IgnoreConstraints, 0, ts.UserName);
                        }
                        catch (Exception)
                        {
                            Logger.logMessage("task schedule startApplication failed. Default to normal start", Logger.LogFile.Wizard);
                            // no user logged in, start app normally

                            try
                            {
                                appLaunchProc.Start();
                            }
                            catch (Exception ex)
                            {
                                Logger.logException(ex, Logger.LogFile.Wizard);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    Logger.logMessage("task scheduler error, forcing start",Logger.LogFile.Wizard);
                    forceStart = true;
                }

                // wait for app.exe to start and then bring up window
                long ms = 0L;
                int interval = 500;
                long maxWait = 30000L;
                bool appStarted = false;
                if (forceStart == false)
                {
                    while (ms <= maxWait && appStarted == false)
                    {
                        try
                        {
                            Logger.logMessage("waiting for " + Brands.Brand.appExecutableName,
                                              Logger.LogFile.Wizard);
                            Process[] arrProcesses = Process.GetProcessesByName(Brands.Brand.appExecutableName);
                            if (arrProcesses.Length > 0)
                            {
                                appStarted = true;
                                break;
                            }

                        }
                        catch (Exception e)
                        {
                            Logger.logException(e, Logger.LogFile.Wizard);
                        }
                        ms += interval;
                        Thread.Sleep(interval);
                    }
                }

                // if app did not start, force app start 
                if (appStarted == false)
                {
                    Logger.logMessage("no appstart after 30 seconds, attempting another appstart",
                                      Logger.LogFile.Wizard);
                    appLaunchProc.Start();
                }

            }
            catch (Exception e)
            {
                Logger.logException(e, Logger.LogFile.Wizard);
            }
        }

        /// <summary>
        /// Creates the sync folder in the user profile, records its path, copies the quick start
        /// guide into it and puts a desktop shortcut to it.
        /// </summary>
        public static void createSyncFolder()
        {
            // Expands with the environment of the running process, so the folder lands in the
            // profile of the account running setup.
            string folderPath = System.Environment.ExpandEnvironmentVariables("%userprofile%") + "\\SyncFolder";
            // create initial folder
            try
            {
                Directory.CreateDirectory(folderPath);
            }
            finally
            {
                // Runs in finally, so the path is saved even when CreateDirectory throws; that
                // exception still propagates afterwards and skips the guide and shortcut.
                Settings.SetValue(Settings.SettingKey.SyncFolderPath, folderPath);
            }

            // copy quick start guide
            try
            {
                if (Brands.Brand.quickStartGuide != null)
                {
                    // The file name joins the brand name with the localized title; FileMode.Create
                    // overwrites an existing guide. Write errors are ignored.
                    using (FileStream fs = new FileStream(folderPath + "\\" + Brands.Brand.appName + " " + GetText.L._("Quick Start Guide") + ".pdf", FileMode.Create))
                    {
                        fs.Write(Brands.Brand.quickStartGuide, 0, Brands.Brand.quickStartGuide.Length);
                        fs.Close();
                    }
                }
            }
            catch (Exception)
            {
                // too bad
            }

            // create shortcut to it
            using (ShellLink shortcut = new ShellLink())
            {
	            // Shortcut failures are logged to the General log rather than the Wizard log, and
	            // do not stop setup.
	            try
	            {
	                shortcut.Target = folderPath;
	                shortcut.WorkingDirectory = folderPath;
	                shortcut.Description = "Sync Folder";
                    shortcut.IconPath = System.IO.Path.Combine(RalraRex.Utilities.SystemInfo.getAppPath(), "syncicon.ico");
                    shortcut.IconIndex = 0;
	                shortcut.Save(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\Sync Folder.lnk");
	            }
	            catch (Exception e)
	            {
	                Utilities.Logger.logMessage(e.Message + " " + e.StackTrace, Utilities.Logger.LogFile.General);
	            }
            }
        }

        // asynchronous call to the configure method on the thread
        /// <param name="startService">If false it will not try to stop/start the service. Used during upgrade.</param>
        public static void configureAsync(ConfigureProgressCallback progressCallback, ConfigureCompleteCallback completeCallback,
                                          string selectionMode,
                                          bool manualSelectionClicked,bool doDebugCalls,DateTime closedManualSelectionTime, bool startService=true)
        {
            // Returns silently while an earlier run is alive, so neither callback fires for this
            // call.
            if (_configureThread != null && _configureThread.IsAlive)
            {
                return;
            }
            try
            {
                // configure takes an object, so this uses the parameterized thread start. It is a
                // foreground thread by default, so the process stays alive until it ends. Both
                // callbacks run on this worker thread, not on the caller's thread.
                _configureThread = new Thread(configure);
                _configureThread.Start(new ConfigureAsyncParams()
                           {
                               progressCallback = progressCallback,
                               completeCallback = completeCallback,
                               selectionMode = selectionMode,
                               closedManualSelectionTime = closedManualSelectionTime,
                               doDebugCalls = doDebugCalls,
                               manualSelectionClicked = manualSelectionClicked,
                               startService = startService
                           });
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Boxed when passed to Start and unboxed in configure, so changes made there, such as the
        /// selection mode default, do not reach the caller.
        /// </summary>
        private struct ConfigureAsyncParams
        {
            public ConfigureProgressCallback progressCallback;
            public ConfigureCompleteCallback completeCallback;
            public string selectionMode;
            public bool manualSelectionClicked;
            public bool doDebugCalls;
            public DateTime closedManualSelectionTime;
            public bool startService;
        }

        /// <summary>
        /// percent goes from 0 to 1 as configure reports it: 0, 0.2, 0.3, 0.4, 0.5, 0.66, 0.8, 0.9
        /// and then 1.
        /// </summary>
        public delegate void ConfigureProgressCallback(string description, float percent);

        public delegate void ConfigureCompleteCallback();

        /// <summary>
        /// Does the final pass at client configuration
        /// </summary>
        public static void configure(object o)
        {
            // Expects the boxed ConfigureAsyncParams that configureAsync passes; any other object
            // throws InvalidCastException. Both callbacks are called without null checks, so both
            // must be set.
            ConfigureAsyncParams configureParams = (ConfigureAsyncParams)o;
            using (var mpbClient = new MPBClient())
            {
                // get and store one time settings
                string description = GetText.L._("Retrieving settings from {0} servers",Brands.Brand.appName);
                configureParams.progressCallback(description, 0f);


                // A null or empty selection becomes "auto", the only mode that sets default
                // folders below; that value is also saved as the selectionMode setting.
                if(string.IsNullOrEmpty(configureParams.selectionMode))
                {
                    configureParams.selectionMode = "auto";
                }
                
                // Collects debug events in batches. Each batch is sent and then cleared so that
                // later sends do not repeat earlier entries. A failed send is logged and setup
                // continues.
                List<DeviceDebugListItem> items = new List<DeviceDebugListItem>();
                try
                {
                    items.Add(new DeviceDebugListItem("wiz_selection", DateTime.UtcNow, configureParams.selectionMode));
                    if (configureParams.manualSelectionClicked)
                    {
                        items.Add(new DeviceDebugListItem("wiz_manual_closed",configureParams.closedManualSelectionTime, ""));
                    }
                    mpbClient.sendDeviceDebug(items);
                }
                catch (Exception)
                {
                    Logger.logMessage("ddb failed", Logger.LogFile.Wizard);
                }
                items.Clear();

                // configure backup set is new. Set it to empty for tracking and for cleanup
                Settings.SetValue(Settings.SettingKey.currentBackupSetPath, "");
                // data folder setup
                Settings.SetValue(Settings.SettingKey.lastUsedBackupVersions, "");
                // Both the backup set path and the last used versions are blanked before settings
                // are imported from the server.
                Settings.ImportThread(Settings.ImportFlags.ServerSettings | Settings.ImportFlags.Excludes | Settings.ImportFlags.Promos | Settings.ImportFlags.SetVarsFromDefaultRequestVars);

                try
                {
                    // Replaces excludedFileExtension with the server default list. If the call
                    // fails, the previous value stays, such as the list written by
                    // updatePostLoginDefaultSettings.
                    Settings.SetValue(Settings.SettingKey.excludedFileExtension, mpbClient.getDefaultFileExtensionExclusions().ToString());
                }
                catch (Exception)
                {
                }

                items.Add(new DeviceDebugListItem("wiz_got_settings", DateTime.UtcNow, ""));
                configureParams.progressCallback(description, 0.2f);

                // set default selection
                if (configureParams.selectionMode == "auto")
                {
                    // Auto mode marks Documents, Pictures and Desktop as selected, then persists
                    // that state before fileState is disposed.
                    using (FileBrowserStatePersistence fileState = new FileBrowserStatePersistence())
                    {
                        fileState.setDirCheckState(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                                   true);
                        fileState.setDirCheckState(
                            System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), true);
                        fileState.setDirCheckState(System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                                                   true);
                        RalraRex.DatabaseV2.StatePersistence.setStatePersistence(fileState);
                    }
                }

                configureParams.progressCallback(description, 0.3f);

                Settings.SetValue(Settings.SettingKey.selectionMode, configureParams.selectionMode);
                long maxFileSize = 0L;
                // TryParse leaves 0 when the value is missing or not a number. A limit of 0
                // therefore becomes "5" on a trial and "500" otherwise, so an existing non-zero
                // limit is kept.
                long.TryParse(Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value, out maxFileSize);
                if (maxFileSize == 0)
                {
                    if (Settings.isTrial)
                    {
                        Settings.SetValue(Settings.SettingKey.fileSizeLimit, "5");
                    }
                    else
                    {
                        Settings.SetValue(Settings.SettingKey.fileSizeLimit, "500");
                    }
                }

                items.Add(new DeviceDebugListItem("wiz_persisted_selection", DateTime.UtcNow, ""));
                configureParams.progressCallback(description, 0.4f);

                // Empties the file_journal table in the global database and blanks the stored
                // database paths, so tracked state from any earlier configuration is reset.
                StandardQueries.executeNonQuery("DELETE FROM file_journal",DB.globalDb);
                Settings.SetValue(Settings.SettingKey.currentBackupDatabasePath, "");
                Settings.SetValue(Settings.SettingKey.lastCheckedDatabasePath, "");

                items.Add(new DeviceDebugListItem("wiz_clear_journal", DateTime.UtcNow, ""));

                description = GetText.L._("Creating {0} SyncFolder", Brands.Brand.appName);
                configureParams.progressCallback(description, 0.5f);

                // Not wrapped in a try. An exception here propagates out of configure, so
                // completeCallback is not reached.
                createSyncFolder();

                items.Add(new DeviceDebugListItem("wiz_created_syncfolder", DateTime.UtcNow, ""));


                try
                {
                    mpbClient.sendDeviceDebug(items);
                }
                catch (Exception)
                {
                    Logger.logMessage("ddb2 failed", Logger.LogFile.Wizard); 
                }
                items.Clear();

                // windows service
                if (configureParams.startService)
                {
                    description = GetText.L._("Configuring the {0} background service", Brands.Brand.appName);
                    configureParams.progressCallback(description, 0.66f);

                    configureWindowsService();
                }

                items.Add(new DeviceDebugListItem("wiz_configured_service", DateTime.UtcNow, ""));

                // shell extensions
                description = GetText.L._("Configuring {0} Windows menu integration", Brands.Brand.appName);
                configureParams.progressCallback(description, 0.8f);

                // Also not wrapped, so a failure here ends configure before completeCallback is
                // called.
                InstallManagement.RegisterShellExtensions();

                items.Add(new DeviceDebugListItem("wiz_registered_shellextensions", DateTime.UtcNow, ""));

                // start the app
                description = GetText.L._("Starting the {0} user interface", Brands.Brand.appName);
                configureParams.progressCallback(description, 0.9f);

                // configure records this event and reports 0.9 but does not call startApplication
                // itself.
                items.Add(new DeviceDebugListItem("wiz_started_application", DateTime.UtcNow, ""));

                try
                {
                    mpbClient.sendDeviceDebug(items);
                }
                catch (Exception)
                {
                    // too bad
                }

                // completeCallback runs only after every step above has returned.
                configureParams.progressCallback(GetText.L._("Done"), 1f);
                configureParams.completeCallback();
            }
        }

        // these are all the settings needed to run the client	
        public static void updatePostLoginDefaultSettings(long userId, string username, string email, string hardwareId, string computerName, string deviceId)
        {
            // Stores the login values as strings, and enableTestMethods becomes "False". The
            // exclusion list is comma separated, upper case and without dots. configure may later
            // replace it with the server default list.
            KVStore.SetValue(KVStore.KVKey.FeatureMode, "flow");
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.enableTestMethods, false.ToString());
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.AccountId, userId.ToString());
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.EmailId, email);
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.Username, username);
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.HardwareId, hardwareId);
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.ComputerName, computerName);
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.DeviceId, deviceId);
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.excludedFileExtension, "LNK,WAB~,VMC,VHD,VO1,VO2,VSV,VUD,VMDK,VMSN,VMSD,HDD,VDI,VMWAREVM,NVRAM,VMX,VMEM,ISO,DMG,SPARSEIMAGE,DL_,WIM,LOG,DB");
        }
    }
}
