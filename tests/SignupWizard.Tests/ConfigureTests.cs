/*
 * Checks the wizard's last step: after login, Next on the backup selection view must configure the
 * client, report each setup step to the service and start the main application with
 * "windowlaunch". LogInAndConfigure drives that path for both tests. Each test first seeds the
 * service, settings and saved selection, then checks what configuring wrote. Manual mode keeps the
 * saved folders, while automatic mode picks default folders and a limit based on the account.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RalraRex.DatabaseV2;
using RalraRex.Models;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    /// <summary>Next on the backup selection view configures the client and starts the main application.</summary>
    public class ConfigureTests
    {
        /// <summary>
        /// The first test deletes this shortcut before configuring and then expects it to exist, so
        /// the shortcut must come from the configuring step.
        /// </summary>
        private static readonly string DesktopLink = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Sync Folder.lnk");

        /// <summary>Logs in through the wizard and presses Next on the backup selection view.</summary>
        private static void LogInAndConfigure(string email)
        {
            using (Stubs.Explorer())
            {
                var wizard = Ui.OpenWizard(false);
                try
                {
                    LoginTests.Type(wizard, email, Service.Password);
                    Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "backupSelectionPanel1").Visible));
                    Ui.ClickNext(wizard);
                    Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "progressPanel").Visible));
                    // Configuring and starting the main application can take long, so this waits
                    // up to 60 s instead of the default 20 s.
                    Assert.True(Ui.WaitFor(() => wizard.IsDisposed, 60000), "the wizard completes once the main application started");
                    Assert.Equal("windowlaunch", Stubs.MainApplicationArguments());
                }
                finally
                {
                    // If the wizard already closed itself, Ui.Close does nothing.
                    Ui.Close(wizard);
                }
            }
        }

        [Fact]
        public void Custom_selection_configures_the_client_and_keeps_the_saved_selection()
        {
            Ui.Reset();
            // The "N" GUID format has no hyphens, so each run gets a new, empty profile folder.
            string profile = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "profile-" + Guid.NewGuid().ToString("N"))).FullName;
            string userProfile = Environment.GetEnvironmentVariable("userprofile");
            // The sync folder is created under this variable, so the test checks it at profile +
            // "\SyncFolder" without touching the real profile.
            Environment.SetEnvironmentVariable("userprofile", profile);
            File.Delete(DesktopLink);
            Service.Start(0, Service.Account("trial@example.com"));
            Settings.SetValue(Settings.SettingKey.selectionMode, "manual");
            using (var saved = new FileBrowserStatePersistence())
            {
                saved.setDirCheckState(profile, true);
                StatePersistence.setStatePersistence(saved);
            }
            // A stale journal row that configuring must delete; the count of zero below proves the
            // delete happened.
            DB.globalDb.execute("INSERT INTO file_journal (path) VALUES (@p0)", "/old/file");
            try
            {
                LogInAndConfigure("trial@example.com");
            }
            finally
            {
                // Restored even when configuring fails, so later tests see the real profile.
                Environment.SetEnvironmentVariable("userprofile", userProfile);
            }

            // This order is the order of the configuring steps. Any added, missing or moved step
            // breaks the assertion.
            Assert.Equal(new[] { "wiz_logged_in", "wiz_selection=manual", "wiz_got_settings", "wiz_persisted_selection", "wiz_clear_journal",
                                 "wiz_created_syncfolder", "wiz_configured_service", "wiz_registered_shellextensions", "wiz_started_application" },
                         Service.DebugItems("trial@example.com"));
            Assert.Equal("manual", Settings.GetSetting(Settings.SettingKey.BackupSelectionMode).value);
            var selection = StatePersistence.getStatePersistence();
            Assert.True(selection.getDirCheckState(profile));
            // In manual mode the default Documents folder stays unchecked, because the saved
            // selection is kept as it was.
            Assert.False(selection.getDirCheckState(Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            // The account is a trial by default, and it gets a limit of "5". The paid account in
            // the next test gets "500".
            Assert.Equal("5", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
            Assert.Equal(BackupService.Server.DefaultExclusions, Settings.GetSetting(Settings.SettingKey.excludedFileExtension).value);
            Assert.Equal(0L, DB.globalDb.scalar("SELECT COUNT(*) FROM file_journal"));
            string syncFolder = profile + "\\SyncFolder";
            Assert.Equal(syncFolder, Settings.GetSetting(Settings.SettingKey.SyncFolderPath).value);
            Assert.True(File.Exists(Path.Combine(syncFolder, "Safekeep Online Quick Start Guide.pdf")));
            Assert.True(File.Exists(DesktopLink));
        }

        [Fact]
        public void Automatic_selection_and_file_size_limit_follow_the_account()
        {
            Ui.Reset();
            // Not a trial, licence 7; both values must reach the client settings.
            Service.Start(0, Service.Account("paid@example.com", false, 7));
            LogInAndConfigure("paid@example.com");

            Assert.Equal("auto", Settings.GetSetting(Settings.SettingKey.selectionMode).value);
            Assert.Equal("500", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
            Assert.Equal(7, Settings.cachedSettings.LicenceID);
            var selection = StatePersistence.getStatePersistence();
            foreach (var folder in new[] { Environment.SpecialFolder.Personal, Environment.SpecialFolder.MyPictures, Environment.SpecialFolder.Desktop })
                Assert.True(selection.getDirCheckState(Environment.GetFolderPath(folder)));

            // a limit stored earlier is kept
            Settings.SetValue(Settings.SettingKey.fileSizeLimit, "42");
            // Configuring a second time must not overwrite the stored "42" with the account's
            // default.
            LogInAndConfigure("paid@example.com");
            Assert.Equal("42", Settings.GetSetting(Settings.SettingKey.fileSizeLimit).value);
        }
    }
}
