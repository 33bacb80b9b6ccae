/*
 * Keeps a drop-down list of CultureInfo items from L.AvailableLanguages, shown by native name, and
 * rebuilds it whenever L.LocaleChanged fires. A _filling flag tells selections the code makes
 * while rebuilding apart from those the user makes, so only a user's choice calls L.SetLanguage.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GetText;

namespace RalraRex.V2
{
    /// <summary>Shows the wizard's current language and offers English and every language that has
    /// a catalog; choosing one changes L's language, which re-texts the wizard.</summary>
    public class LanguagePopupSelector : UserControl
    {
        private readonly ComboBox _list;
        /// <summary>
        /// True only while fill rebuilds the list, so the selection changes it causes are ignored.
        /// </summary>
        private bool _filling;

        public LanguagePopupSelector()
        {
            _list = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, DisplayMember = "NativeName" };
            _list.SelectedIndexChanged += list_SelectedIndexChanged;
            Controls.Add(_list);
            Size = new System.Drawing.Size(140, 24);
            fill();
            L.LocaleChanged += (s, e) => fill();
        }

        private void fill()
        {
            _filling = true;
            _list.Items.Clear();
            foreach (CultureInfo culture in L.AvailableLanguages())
                _list.Items.Add(culture);
            // An exact culture name wins. Otherwise the language part is matched, so a current
            // language "pt-BR" can select a "pt" entry; with no match, nothing is selected.
            _list.SelectedItem = _list.Items.Cast<CultureInfo>().FirstOrDefault(c => c.Name == L.CurrentLanguage)
                                 ?? _list.Items.Cast<CultureInfo>().FirstOrDefault(c => c.TwoLetterISOLanguageName == L.CurrentLanguage.Split('-')[0]);
            _filling = false;
        }

        private void list_SelectedIndexChanged(object sender, EventArgs e)
        {
            CultureInfo culture = _list.SelectedItem as CultureInfo;
            if (!_filling && culture != null)
                BeginInvoke((MethodInvoker)delegate { L.SetLanguage(culture); });
        }
    }
}
