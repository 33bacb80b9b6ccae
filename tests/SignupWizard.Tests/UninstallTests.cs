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
    }
}
