using System.Linq;
using System.Windows.Forms;
using RalraRex;
using SharedStack.GlobalSettings;
using Xunit;

namespace SignupWizard.Tests
{
    public class UninstallTests
    {
        [Fact]
        public void Silent_configuration_uninstalls_without_a_window()
        {
            Ui.Reset();
            Ui.WriteAffiliateConfig("{\"silent_uninstall\": true}");
            using (var answerer = new MessageBoxAnswerer("No"))
            {
                Assert.Equal(1, Launcher.run(new[] { "uninstall" }));
                Assert.Empty(answerer.Captions);
            }
        }

        [Fact]
        public void Licensed_account_is_asked_and_either_answer_ends_the_uninstall()
        {
            Ui.Reset();
            Settings.SetValue(Settings.SettingKey.LicenceID, "42");
            using (var answerer = new MessageBoxAnswerer("No"))
            {
                Assert.Equal(1, Launcher.run(new[] { "uninstall" }));
                Assert.Equal(new[] { "Uninstall" }, answerer.Captions);
            }
        }

        [Fact]
        public void Free_offer_upgrades_the_stored_account_and_starts_the_main_application()
        {
            Ui.Reset();
            Service.Start(0, Service.Account("trial@example.com"));
            Service.LogIn("trial@example.com");
            using (Stubs.Explorer())
            using (var offer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                offer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.OfType<RalraRex.Uninstall.Uninstall>().ToList())
                    {
                        offer.Stop();
                        Ui.Call(form, "continueButton_MouseClick", form, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    }
                };
                offer.Start();
                Assert.Equal(0, Launcher.run(new[] { "uninstall" }));
                Assert.Equal("windowlaunch startbackup", Stubs.MainApplicationArguments());
            }
            var account = Service.Find("trial@example.com");
            Assert.True(account.is_free);
            Assert.False(account.is_trial);
            Assert.True(Settings.IsFreeAccount);
        }
    }
}
