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
        private static void Fill(CreateAccountPanel panel, string name, string email, string password)
        {
            panel.nameTBContainer.textBox.Text = name;
            panel.usernameTBContainer.textBox.Text = email;
            panel.passwordTBContainer.textBox.Text = password;
        }

        [Fact]
        public void Signup_creates_the_account_and_moves_to_backup_selection_and_the_login_then_works()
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
                Ui.Dispose(wizard);
            }
            var account = Service.Find("new.user@example.com");
            Assert.Equal("New User", account.name);
            Assert.Equal(1, account.partner_id);
            Assert.True(account.is_trial);
            Assert.Equal(account.user_id, new RalraRex.MPBClient().login("new.user@example.com", EvveLio.Utilities.Hash.MD5("pass123"), "h", "m", 1).user_id);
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
                    Assert.True(Ui.WaitFor(() => ok.Captions.Count == 1 && next.Enabled));
                    Assert.Equal("Signup Error", ok.Captions[0]);
                }

                Fill(panel, "X", "other@example.com", "pass123");
                Ui.ClickNext(wizard);
                Ui.Pump(300);
                Assert.Equal("Please enter your name, a valid email address, and password.", Ui.Find<RalraRex.Controls.SkinV2.ShadowLabel>(panel, "errorLabel").text);
                Assert.True(next.Enabled);
                Assert.Single(Service.Accounts());

                Ui.Call(panel, "loginLink_MouseClick", panel, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                Assert.True(Ui.Find<Control>(wizard, "loginPanel1").Visible);
            }
            finally
            {
                Ui.Dispose(wizard);
            }
        }

        [Theory]
        [InlineData("{\"branded_create_account\": true}", "createAccountPanel1")]
        [InlineData("{\"branded_create_account\": false}", "ppiCreateAccountPanel1")]
        public void Affiliate_configuration_chooses_the_first_view(string config, string shownPanel)
        {
            Ui.Reset();
            Ui.WriteAffiliateConfig(config);
            var wizard = Ui.OpenWizard(false);
            try
            {
                Assert.True(Ui.Find<Control>(wizard, shownPanel).Visible);
                Assert.False(Ui.Find<Control>(wizard, "loginPanel1").Visible);
            }
            finally
            {
                Ui.Dispose(wizard);
            }
        }

        [Fact]
        public void PPI_view_creates_the_account_with_the_affiliate_codes_and_goes_to_configuring()
        {
            Ui.Reset();
            Service.Start();
            Ui.WriteAffiliateConfig("{\"branded_create_account\": false, \"hash\": \"aff-hash\", \"tid\": \"t-9\"}");
            using (Stubs.Explorer())
            {
                var wizard = Ui.OpenWizard(false);
                CreateAccountPanel panel = Ui.Find<CreateAccountPanel>(Ui.Find<PPICreateAccountPanel>(wizard, "ppiCreateAccountPanel1"), "createAccountPanel");
                Fill(panel, "Ppi User", "ppi@example.com", "pass123");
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
