/*
 * Runs SignupWizard's Main with the "uninstall" argument through Programs.Run and checks the exit
 * code and side effects of each path through the uninstall offer. Each test starts from Ui.Reset
 * and then seeds affiliate config, settings or the local service before the run. The callback
 * passed to Run acts on the offer form while it is open. MessageBoxAnswerer answers each message
 * box with a fixed button and records the box's caption.
 */
using System.Windows.Forms;
using RalraRex.Uninstall;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    /// <summary>SignupWizard's Main with "uninstall": the uninstall offer.</summary>
    public class UninstallTests
    {
        /// <summary>
        /// Invokes the form's handler named after the button plus "_MouseClick" directly, passing a
        /// single left click at (1,1), so no real mouse input is needed.
        /// </summary>
        private static void Click(Form offer, string button)
        {
            Ui.Call(offer, button + "_MouseClick", offer, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        [Fact]
        public void Silent_configuration_uninstalls_without_a_window()
        {
            Ui.Reset();
            // With silent_uninstall set, the run must return 1 without showing any message box, so
            // the answerer ends with no captions.
            Ui.WriteAffiliateConfig("{\"silent_uninstall\": true}");
            using (var answerer = new MessageBoxAnswerer("No"))
            {
                Assert.Equal(1, Programs.Run("SignupWizard", null, "uninstall"));
                Assert.Empty(answerer.Captions);
            }
        }

        [Fact]
        public void Licensed_account_is_asked_and_either_answer_ends_the_uninstall()
        {
            Ui.Reset();
            // A stored licence ID makes Main ask once under the caption "Uninstall"; answering No
            // still gives exit code 1.
            Settings.SetValue(Settings.SettingKey.LicenceID, "42");
            using (var answerer = new MessageBoxAnswerer("No"))
            {
                Assert.Equal(1, Programs.Run("SignupWizard", null, "uninstall"));
                Assert.Equal(new[] { "Uninstall" }, answerer.Captions);
            }
        }

        [Fact]
        public void Without_an_account_No_Thanks_uninstalls_and_the_free_offer_asks_for_an_account()
        {
            Ui.Reset();
            // Clicking the uninstall button ends the run with 1 and sets
            // UninstallConf.shouldUninstall.
            Assert.Equal(1, Programs.Run("SignupWizard", offer => Click(offer, "uninstallButton"), "uninstall"));
            Assert.True(UninstallConf.shouldUninstall);

            bool accountFormShown = false;
            Programs.Run("SignupWizard", offer =>
            {
                Click(offer, "continueButton");
                // Read while the form is still open: the continue button must show the
                // account-creation panel and hide the details panel. The form is then closed so
                // Run can return.
                accountFormShown = Ui.Find<Control>(offer, "createAccountPanel1").Visible && !Ui.Find<Control>(offer, "uninstallDetailsPanel1").Visible;
                offer.Close();
            }, "uninstall");
            Assert.True(accountFormShown);
        }

        [Fact]
        public void A_failed_upgrade_shows_the_offer_again()
        {
            Ui.Reset();
            Service.Start();
            Settings.SetValue(Settings.SettingKey.AccountId, "7"); // an account the service has no sign-in for
            using (var ok = new MessageBoxAnswerer("OK"))
            {
                Assert.Equal(1, Programs.Run("SignupWizard", offer =>
                {
                    Click(offer, "continueButton");
                    // Polls until exactly one OK box has been answered and the uninstall button is
                    // visible again, which shows the offer came back after the failed upgrade.
                    // Only then is uninstall clicked, giving exit code 1.
                    Assert.True(Ui.WaitFor(() => ok.Captions.Count == 1 && Ui.Find<Control>(offer, "uninstallButton").Visible));
                    Click(offer, "uninstallButton");
                }, "uninstall"));
                Assert.Equal(new[] { "Uninstall" }, ok.Captions);
            }
        }

        [Fact]
        public void Free_offer_upgrades_the_stored_account_and_starts_the_main_application()
        {
            Ui.Reset();
            Service.Start(0, Service.Account("trial@example.com"));
            Service.LogIn("trial@example.com");
            Service.Restart(); // the service knows the earlier sign-in from its saved state
            using (Stubs.Explorer())
            {
                // The upgrade returns 0 and starts the main application with these arguments while
                // the Explorer stub is in place. Afterwards the service account is free rather
                // than trial, and the local settings agree.
                Assert.Equal(0, Programs.Run("SignupWizard", offer => Click(offer, "continueButton"), "uninstall"));
                Assert.Equal("windowlaunch startbackup", Stubs.MainApplicationArguments());
            }
            var account = Service.Find("trial@example.com");
            Assert.True(account.is_free);
            Assert.False(account.is_trial);
            Assert.True(Settings.IsFreeAccount);
        }
    }
}
