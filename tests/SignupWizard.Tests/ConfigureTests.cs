using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RalraRex.DatabaseV2;
using RalraRex.V2;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    public class ConfigureTests
    {
        private static List<Tuple<string, float>> Configure(string selectionMode)
        {
            var progress = new List<Tuple<string, float>>();
            var complete = new System.Threading.ManualResetEvent(false);
            SetupUtils.configureAsync((d, p) => { lock (progress) progress.Add(Tuple.Create(d, p)); }, () => complete.Set(),
                                      selectionMode, false, true, DateTime.UtcNow, true);
            Assert.True(complete.WaitOne(60000));
            return progress;
        }

        [Fact]
        public void Configure_reports_each_step_and_stores_the_client_setup()
        {
            Ui.Reset();
            string profile = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N"))).FullName;
            Environment.SetEnvironmentVariable("userprofile", profile);
            Service.Start(0, Service.Account("trial@example.com"));
            Service.LogIn("trial@example.com");
            DB.globalDb.execute("INSERT INTO file_journal (path) VALUES (@p0)", "/old/file");

            var progress = Configure("manual");

            Assert.Equal(new[] { "Retrieving settings from Safekeep Online servers", "Creating Safekeep Online SyncFolder",
                                 "Configuring the Safekeep Online background service", "Configuring Safekeep Online Windows menu integration",
                                 "Starting the Safekeep Online user interface", "Done" }, progress.Select(p => p.Item1).Distinct());
            Assert.Equal(new[] { 0f, 0.2f, 0.3f, 0.4f, 0.5f, 0.66f, 0.8f, 0.9f, 1f }, progress.Select(p => p.Item2));
            Assert.Equal(new[] { "wiz_selection=manual", "wiz_got_settings", "wiz_persisted_selection", "wiz_clear_journal", "wiz_created_syncfolder",
                                 "wiz_configured_service", "wiz_registered_shellextensions", "wiz_started_application" },
                         Service.DebugItems("trial@example.com"));
            Assert.Equal("manual", Settings.GetSetting(Settings.SettingKey.BackupSelectionMode).value);
            Assert.Equal("5", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
            Assert.Equal(BackupService.Server.DefaultExclusions, Settings.GetSetting(Settings.SettingKey.excludedFileExtension).value);
            Assert.Equal(0L, DB.globalDb.scalar("SELECT COUNT(*) FROM file_journal"));
            string syncFolder = profile + "\\SyncFolder";
            Assert.Equal(syncFolder, Settings.GetSetting(Settings.SettingKey.SyncFolderPath).value);
            Assert.True(File.Exists(Path.Combine(syncFolder, "Safekeep Online Quick Start Guide.pdf")));
            Assert.True(File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Sync Folder.lnk")));
        }

        [Fact]
        public void Automatic_selection_and_file_size_limit_follow_the_account()
        {
            Ui.Reset();
            Service.Start(0, Service.Account("paid@example.com", false, 7));
            Service.LogIn("paid@example.com");
            Configure("");

            Assert.Equal("auto", Settings.GetSetting(Settings.SettingKey.selectionMode).value);
            Assert.Equal("500", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
            Assert.Equal(7, Settings.cachedSettings.LicenceID);
            var selection = StatePersistence.getStatePersistence();
            foreach (var folder in new[] { Environment.SpecialFolder.Personal, Environment.SpecialFolder.MyPictures, Environment.SpecialFolder.Desktop })
                Assert.True(selection.getDirCheckState(Environment.GetFolderPath(folder)));

            // a limit stored earlier is kept
            Settings.SetValue(Settings.SettingKey.fileSizeLimit, "42");
            Configure("auto");
            Assert.Equal("42", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
        }
    }
}
