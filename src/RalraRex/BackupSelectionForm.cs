/*
 * Hosts a file browser for picking what to back up, and tracks whether the choice has unsaved
 * edits. Load fetches the saved state and gives that same object to the browser, so both share one
 * changesMade flag. The browser is filled only once the window is shown. The Save button writes
 * the state back and closes. Closing with pending edits asks Yes, No or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GetText;

using RalraRex.Brands;
using RalraRex.Models;
using RalraRex.DatabaseV2;

namespace RalraRex
{
    public partial class BackupSelectionForm : Form
    {
        /// <summary>
        /// Null until BackupSelectionForm_Load runs, and FormClosing reads it without a check.
        /// </summary>
        FileBrowserStatePersistence _statePersistence;

        public BackupSelectionForm(bool fromSignupWizard)
        {
            InitializeComponent();
            initText();

            // Only signup-wizard callers set overrideFileLimit; the parameterless constructor
            // passes false.
            fileSystemBrowser.overrideFileLimit = fromSignupWizard;
        }

        public BackupSelectionForm() : this(false) { }

        private void BackupSelectionForm_Load(object sender, EventArgs e)
        {
            Icon = Brand.appIcon;
            _statePersistence = StatePersistence.getStatePersistence();
            fileSystemBrowser.setPersistenceObject(_statePersistence);
        }

        private void initText()
        {
            this.Text = Brand.appName + " - " + L._("Backup Selection");
            btnSave.Text = L._("Save Changes");
        }

        private void BackupSelectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_statePersistence.changesMade)
            {
                DialogResult r = MessageBox.Show(L._("Would you like to save your changes"), L._("Save Changes"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                // No has no case, so the form closes and the edits are dropped.
                switch (r)
                {
                    case DialogResult.Yes:
                        saveChanges();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Called after base.OnShown, so the browser is filled only once the form is on screen
            // rather than during Load.
            fileSystemBrowser.populate();
        }

        private void saveChanges()
        {
            StatePersistence.setStatePersistence(_statePersistence);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            StatePersistence.setStatePersistence(_statePersistence);
            // Clearing the flag before Close stops FormClosing from asking to save what was just
            // saved.
            _statePersistence.changesMade = false;
            Close();
        }
    }
}
