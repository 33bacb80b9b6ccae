/*
 * Tests the login view: a valid login moves to backup selection and stores the account, device,
 * email and machine identity. A wrong password shows the service's message box. Malformed input is
 * refused by the wizard without contacting the service. When the service clock is more than 15
 * minutes off, the user is asked to fix the time. Type is the shared login step, and
 * ConfigureTests uses it too.
 */
using System;
using System.Windows.Forms;
using RalraRex.Controls.SkinV2;
using Button = RalraRex.Controls.SkinV2.Button;
using RalraRex.V2.Panels;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Fills both fields and presses Next, so it also starts the login request.
        /// </summary>
        internal static void Type(Form wizard, string email, string password)
        {
            LoginPanel login = Ui.Find<LoginPanel>(wizard, "loginPanel1");
            login.usernameTBContainer.textBox.Text = email;
            login.passwordTBContainer.textBox.Text = password;
            Ui.ClickNext(wizard);
        }

        [Fact]
        public void Login_moves_to_backup_selection_and_stores_the_account()
        {
            Ui.Reset();
            Service.Start(0, Service.Account("user@example.com"));
            var wizard = Ui.OpenWizard(false);
            try
            {
                // The spaces and mixed case test two things: the service must find the lowercase
                // account, and the stored email must keep the typed case without the spaces.
                Type(wizard, "  User@Example.COM ", Service.Password);
                Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "backupSelectionPanel1").Visible));

                var account = Service.Find("user@example.com");
                Assert.Equal(account.user_id.ToString(), Settings.GetSetting(Settings.SettingKey.AccountId).value);
                Assert.Equal(account.devices[0].device_id, Settings.GetSetting(Settings.SettingKey.DeviceId).value);
                Assert.Equal("User@Example.COM", Settings.GetSetting(Settings.SettingKey.EmailId).value);
                Assert.Equal("User@Example.COM", Settings.GetSetting(Settings.SettingKey.LastUsername).value);
                // The hardware id is computed again here, so it must be the same on every call.
                Assert.Equal(new RalraRex.Utilities.Hardware().getUniqueID(), Settings.GetSetting(Settings.SettingKey.HardwareId).value);
                Assert.Equal(SystemInformation.ComputerName, Settings.GetSetting(Settings.SettingKey.ComputerName).value);
                // Only the login step is reported at this point; configuring has not run.
                Assert.Equal(new[] { "wiz_logged_in" }, Service.DebugItems("user@example.com"));
            }
            finally
            {
                Ui.Close(wizard);
            }
        }

        [Fact]
        public void Wrong_password_shows_the_service_message_and_invalid_input_sends_nothing()
        {
            Ui.Reset();
            // accounts the service would let in, so that only the wizard's own check keeps them out
            Service.Start(0, Service.Account("user@example.com"), Service.Account("not-an-email"), Service.Account("short@example.com", password: "ab"));
            var wizard = Ui.OpenWizard(false);
            try
            {
                Button next = Ui.Find<Button>(wizard, "nextButton");
                using (var ok = new MessageBoxAnswerer("OK"))
                {
                    Type(wizard, "user@example.com", "wrong-password");
                    // Next is enabled again only after the failed request ends. Waiting for both
                    // the box and the button avoids checking too early.
                    Assert.True(Ui.WaitFor(() => ok.Captions.Count == 1 && next.Enabled));
                    Assert.Equal("Login error", ok.Captions[0]);
                    Assert.Equal("Invalid email address or password", ok.Texts[0]);
                }
                Assert.True(Ui.Find<Control>(wizard, "loginPanel1").Visible);

                ShadowLabel error = Ui.Find<ShadowLabel>(Ui.Find<Control>(wizard, "loginPanel1"), "errorLabel");
                foreach (var input in new[] { Tuple.Create("not-an-email", Service.Password, "Please enter a valid email address"),
                                              Tuple.Create("short@example.com", "ab", "Please enter a password") })
                {
                    Type(wizard, input.Item1, input.Item2);
                    // No message box appears for this case, so a fixed pause lets the check run
                    // and the label update.
                    Ui.Pump(300);
                    Assert.True(error.Visible);
                    Assert.Equal(input.Item3, error.text);
                    Assert.True(next.Enabled);
                    // No device on the account shows that no login request reached the service for
                    // this input.
                    Assert.Empty(Service.Find(input.Item1).devices);
                }
                // Reset cleared the settings, and no login succeeded, so the account id is still
                // empty.
                Assert.Equal("", Settings.GetSetting(Settings.SettingKey.AccountId).value);
            }
            finally
            {
                Ui.Close(wizard);
            }
        }

        /// <summary>
        /// A 20-minute offset is past the 15-minute limit and a 10-minute offset is within it.
        /// </summary>
        [Theory]
        [InlineData(20, true)]
        [InlineData(10, false)]
        public void A_service_clock_more_than_15_minutes_off_asks_to_fix_the_system_time(int offsetMinutes, bool asked)
        {
            Ui.Reset();
            Service.Start(offsetMinutes, Service.Account("user@example.com"));
            var wizard = Ui.OpenWizard(false);
            try
            {
                using (var no = new MessageBoxAnswerer("No"))
                {
                    Type(wizard, "user@example.com", Service.Password);
                    Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "backupSelectionPanel1").Visible));
                    // The extra pause gives a late time warning the chance to appear before the
                    // captions are compared.
                    Ui.Pump(500);
                    Assert.Equal(asked ? new[] { "Incorrect System Time" } : new string[0], no.Captions.ToArray());
                }
            }
            finally
            {
                Ui.Close(wizard);
            }
        }
    }
}
