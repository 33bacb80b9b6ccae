/*
 * Opens the wizard under a German locale and checks that titles, buttons and labels use the
 * catalog's German texts. It then picks English in the header's language selector and checks that
 * every text, including the header caption, is replaced.
 */
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GetText;
using RalraRex.Controls.SkinV2;
using Button = RalraRex.Controls.SkinV2.Button;
using RalraRex.V2;
using Xunit;

namespace SignupWizard.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void Wizard_shows_the_catalog_language_and_changes_every_text_when_English_is_chosen()
        {
            Ui.Reset();
            // Set before the wizard is built, so the wizard starts in German.
            L.SetLanguage(new CultureInfo("de-DE"));
            var wizard = Ui.OpenWizard(false);
            try
            {
                Assert.Equal("Safekeep Online-Einrichtungsassistent", wizard.Text);
                Assert.Equal("Weiter", Ui.Find<Button>(wizard, "nextButton").text);
                Assert.Equal("Benutzername / E-Mail", Ui.Find<ShadowLabel>(Ui.Find<Control>(wizard, "loginPanel1"), "usernameLabel").text);

                Header header = Ui.Find<Header>(wizard, "header1");
                ComboBox languages = header.languagePopupSelector.Controls.OfType<ComboBox>().Single();
                // The selector shows the neutral "de" entry even though the locale set was
                // "de-DE".
                Assert.Equal("de", ((CultureInfo)languages.SelectedItem).Name);
                languages.SelectedItem = languages.Items.Cast<CultureInfo>().Single(c => c.Name == "en-US");
                Assert.True(Ui.WaitFor(() => L.CurrentLanguage == "en-US"));

                Assert.Equal("Safekeep Online Setup Wizard", wizard.Text);
                Assert.Equal("Next", Ui.Find<Button>(wizard, "nextButton").text);
                Assert.Equal("Username / Email", Ui.Find<ShadowLabel>(Ui.Find<Control>(wizard, "loginPanel1"), "usernameLabel").text);
                Assert.Equal("Please enter your login details that you used to register", header.captionLabel.text);
            }
            finally
            {
                Ui.Close(wizard);
                // Later tests expect English texts, so English is restored even if an assertion
                // fails.
                L.SetLanguage(new CultureInfo("en-US"));
            }
        }
    }
}
