/*
 * Lets the user choose between backing up a fixed folder set and a custom selection, and reports
 * the choice as "manual" or "auto" through getSelectionMode. On load, the saved
 * BackupSelectionMode setting is read, and "manual" checks the custom option without opening the
 * editor. Checking the custom option, directly or through its label, or pressing Edit opens a
 * modal BackupSelectionForm. When that form closes, the panel records that manual selection was
 * used and when. Label texts come from the GetText locale and are refreshed whenever it changes.
 */
using System;
using System.Windows.Forms;
using SharedStack.GlobalSettings;
using RalraRex.Controls;
using GetText;

namespace RalraRex.V2.Panels
{
    public partial class BackupSelectionPanel : FastDrawPictureBox
    {
        /// <summary>
        /// True only while OnLoad restores the custom option; showSelecter returns at once while it
        /// is set, so restoring "manual" opens no dialog.
        /// </summary>
        private bool silentOptionChange = false;

        #region public dispatcher helpers
        public bool clickedManualSelection { get; set; }
        public DateTime closedManualSelectionTime { get; set; }
        public bool calledFromSignupWizard { get; set; }
        #endregion


        public BackupSelectionPanel()
        {
            InitializeComponent();
            initText();

            // The handler stays attached, so labels follow later locale switches.
            GetText.L.LocaleChanged += delegate(object o, EventArgs s)
            {
                initText();
            };
        }

        private void initText()
        {
            autoSelectionLabel.text = GetText.L._("Backup 'My Documents' Folder (Recommended)");
            customSelectionLabel.text = GetText.L._("Custom Selection (Advanced Users)");
            picturesLabel.text = GetText.L._("Pictures");
            documentsLabel.text = GetText.L._("Documents");
            desktopLabel.text = GetText.L._("Desktop");
            editSelectionButton.text = GetText.L._("Edit");
        }

        public void setDesktopVisibility(bool visible)
        {
            desktopLabel.Visible = desktopTickImage.Visible = visible;
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Matched case-insensitively; any other value, or an exception while reading,
                // leaves the auto option checked as the designer set it.
                if (Settings.GetSetting(Settings.SettingKey.BackupSelectionMode).value.ToLower() == "manual")
                {
                    silentOptionChange = true;
                    customSelectionOption.Checked = true;
                    silentOptionChange = false;
                }
            }
            catch (Exception)
            {}

            PerformLayout();
        }

        public string getSelectionMode()
        {
            return this.customSelectionOption.Checked ? "manual" : "auto";
        }

        private void customSelectionLabel_MouseClick(object sender, MouseEventArgs e)
        {
            this.customSelectionOption.Select();
            // Setting Checked raises CheckedChanged, which opens the dialog if the option was not
            // already checked.
            this.customSelectionOption.Checked = true;
            this.editSelectionButton.Enabled = true;
        }
        private void autoSelectionLabel_MouseClick(object sender, MouseEventArgs e)
        {
            this.autoSelectionOption.Select();
            this.autoSelectionOption.Checked = true;
            this.editSelectionButton.Enabled = false;
        }

        private void editSelectionButton_MouseClick(object sender, MouseEventArgs e)
        {
            showSelecter();
        }
        private void showSelecter()
        {
            if(silentOptionChange)
                return;

            try
            {
                using (BackupSelectionForm form = new BackupSelectionForm(calledFromSignupWizard))
                {
                    // ShowDialog blocks until the form closes; the flag and UTC time are then
                    // recorded whatever the dialog result.
                    form.ShowDialog(this);

                    clickedManualSelection = true;
                    closedManualSelectionTime = DateTime.UtcNow;
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Also fires on uncheck, but only checking opens the dialog, so choosing auto does not.
        /// </summary>
        private void customSelectionOption_CheckedChanged(object sender, EventArgs e)
        {
            if (this.customSelectionOption.Checked)
            {
                showSelecter();
            }
        }


    }
}
