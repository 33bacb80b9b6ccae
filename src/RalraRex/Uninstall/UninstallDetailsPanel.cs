/*
 * Panel that shows three translated benefit lines, each beside a tick image, in a two-column
 * table. The text is set at construction and set again whenever L raises LocaleChanged.
 */
using System.Windows.Forms;

using RalraRex.Controls.SkinV2;
using GetText;

namespace RalraRex.Uninstall
{
    public partial class UninstallDetailsPanel : UserControl
    {
        public UninstallDetailsPanel()
        {
            InitializeComponent();
            initText();

            L.LocaleChanged += (s, e) => initText();

            Layout += new LayoutEventHandler(UninstallDetailsPanel_Layout);
        }

        private void UninstallDetailsPanel_Layout(object sender, LayoutEventArgs e)
        {
            // Forwards each layout pass to the inner auto-sized table so that it re-measures its
            // labels.
            fastTableLayoutPanel1.PerformLayout();
        }

        private void initText()
        {
            shadowLabel1.text = L._("Backup 1,000 Songs, Movies & Photos");
            shadowLabel2.text = L._("100% Automated Online Backup");
            shadowLabel3.text = L._("Never Lose or Be Without a File Again!");
        }
    }
}
