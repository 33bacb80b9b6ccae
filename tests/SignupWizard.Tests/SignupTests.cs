/*
 * Tests creating an account in the wizard. A valid signup stores the account with an MD5 password
 * and moves to backup selection. A taken email or a dropped connection shows a message box. Bad
 * input is refused by the wizard's own check. The affiliate configuration chooses between the two
 * create-account views. The PPI view signs up with the affiliate codes and goes straight on to
 * configuring and starting the main application.
 */
using System.IO;
using System.Windows.Forms;
using RalraRex.Uninstall;
using RalraRex.V2.Panels;
using Xunit;
using Button = RalraRex.Controls.SkinV2.Button;

namespace SignupWizard.Tests
{
    public class SignupTests
    {
        /// <summary>
        /// Only fills the fields; each test then presses its own button.
        /// </summary>
        private static void Fill(CreateAccountPanel panel, string name, string email, string password)
        {
            panel.nameTBContainer.textBox.Text = name;
            panel.usernameTBContainer.textBox.Text = email;
            panel.passwordTBContainer.textBox.Text = password;
        }

        [Fact]
        public void Signup_creates_the_account_and_moves_to_backup_selection()
        {
            Ui.Reset();
            Service.Start();
            var wizard = Ui.OpenWizard(true);
            try
            {
                Fill(Ui.Find<CreateAccountPanel>(wizard, "createAccountPanel1"), "New User", "New.User@Example.com", "pass123");
                Ui.ClickNext(wizard);
                Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "backupSelectionPanel1").Visible));
            }
            finally
            {
                Ui.Close(wizard);
            }
            // The service stores the email in lowercase, so this lookup shows the wizard sends it
            // that way.
            var account = Service.Find("new.user@example.com");
            Assert.Equal("New User", account.name);
            Assert.Equal(1, account.partner_id);
            // The service gets only the MD5 of "pass123", never the plain password.
            Assert.Equal(EvveLio.Utilities.Hash.MD5("pass123"), account.password_md5);
            Assert.Equal(account.user_id.ToString(), SharedStack.GlobalSettings.Settings.GetSetting(SharedStack.GlobalSettings.Settings.SettingKey.AccountId).value);
        }

        [Fact]
        public void Taken_email_shows_the_service_message_and_invalid_input_sends_nothing()
        {
            Ui.Reset();
            Service.Start(0, Service.Account("user@example.com"));
            var wizard = Ui.OpenWizard(true);
            try
            {
                CreateAccountPanel panel = Ui.Find<CreateAccountPanel>(wizard, "createAccountPanel1");
                Button next = Ui.Find<Button>(wizard, "nextButton");
                using (var ok = new MessageBoxAnswerer("OK"))
                {
                    Fill(panel, "Someone", "user@example.com", "pass123");
                    Ui.ClickNext(wizard);
                    // Next is enabled again when the request ends, so the caption is checked only
                    // after both conditions hold.
                    Assert.True(Ui.WaitFor(() => ok.Captions.Count == 1 && next.Enabled));
                    Assert.Equal("Signup Error", ok.Captions[0]);
                    Assert.Equal("An account with this email address already exists", ok.Texts[0]);
                }

                // input the service would take, so that only the wizard's own check keeps it out
                foreach (string[] input in new[] { new[] { "Someone", "not-an-email", "pass123" }, new[] { "Someone", "other@example.com", "ab" } })
                {
                    Fill(panel, input[0], input[1], input[2]);
                    Ui.ClickNext(wizard);
                    Ui.Pump(300);
                    // Both the bad email and the short password get the same single message.
                    Assert.Equal("Please enter your name, a valid email address, and password.", Ui.Find<RalraRex.Controls.SkinV2.ShadowLabel>(panel, "errorLabel").text);
                    Assert.True(next.Enabled);
                    // Only the account the test started with exists, so neither bad input created
                    // one.
                    Assert.Single(Service.Accounts());
                }

                // The service is replaced by a listener that drops every connection, so the
                // request fails with no reply.
                var dropping = Service.DropConnections();
                try
                {
                    using (var ok = new MessageBoxAnswerer("OK"))
                    {
                        Fill(panel, "Someone", "other@example.com", "pass123");
                        Ui.ClickNext(wizard);
                        Assert.True(Ui.WaitFor(() => ok.Captions.Count == 1 && next.Enabled));
                        Assert.Equal("An error has occured while processing the request", ok.Texts[0]);
                    }
                }
                finally
                {
                    // Stopping the listener ends its accept thread through a SocketException. The
                    // service is not started again, and the link click below needs no service.
                    dropping.Stop();
                }

                // The login link switches the wizard to the login view.
                Ui.Call(panel, "loginLink_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.True(Ui.Find<Control>(wizard, "loginPanel1").Visible);
            }
            finally
            {
                Ui.Close(wizard);
            }
        }

        [Theory]
        [InlineData("{\"branded_create_account\": true}", "createAccountPanel1")]
        [InlineData("{\"branded_create_account\": false}", "ppiCreateAccountPanel1")]
        public void Affiliate_configuration_chooses_the_first_view(string config, string shownPanel)
        {
            Ui.Reset();
            // Written after Reset, which deleted the file and cleared the cached configuration, so
            // the new wizard reads this file.
            Ui.WriteAffiliateConfig(config);
            var wizard = Ui.OpenWizard(false);
            try
            {
                Assert.True(Ui.Find<Control>(wizard, shownPanel).Visible);
                // Either create-account view replaces the login view as the first view.
                Assert.False(Ui.Find<Control>(wizard, "loginPanel1").Visible);
            }
            finally
            {
                Ui.Close(wizard);
            }
        }

        [Fact]
        public void PPI_view_creates_the_account_with_the_affiliate_codes_and_goes_to_configuring()
        {
            Ui.Reset();
            Service.Start();
            // "hash" and "tid" must arrive at the service as the account's affiliate_code and tid.
            Ui.WriteAffiliateConfig("{\"branded_create_account\": false, \"hash\": \"aff-hash\", \"tid\": \"t-9\"}");
            using (Stubs.Explorer())
            {
                var wizard = Ui.OpenWizard(false);
                // The PPI view holds its own CreateAccountPanel, which is searched for inside it.
                CreateAccountPanel panel = Ui.Find<CreateAccountPanel>(Ui.Find<PPICreateAccountPanel>(wizard, "ppiCreateAccountPanel1"), "createAccountPanel");
                Fill(panel, "Ppi User", "ppi@example.com", "pass123");
                // The PPI view signs up with its own button, not the wizard's Next, and then goes
                // to configuring without a backup selection step.
                Ui.Call(panel, "createAccountButton_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.True(Ui.WaitFor(() => Ui.Find<Control>(wizard, "progressPanel").Visible));
                Assert.True(Ui.WaitFor(() => wizard.IsDisposed, 60000), "the wizard closes once the main application started");
                Assert.Equal("windowlaunch", Stubs.MainApplicationArguments());
            }
            var account = Service.Find("ppi@example.com");
            Assert.Equal("aff-hash", account.affiliate_code);
            Assert.Equal("t-9", account.tid);
            Assert.Contains("wiz_started_application", Service.DebugItems("ppi@example.com"));
        }
    }
}
