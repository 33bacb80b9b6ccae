namespace RalraRex
{
    partial class BackupSelectionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fileSystemBrowser = new RalraRex.Controls.FileSystemBrowser();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fileSystemBrowser
            // 
            this.fileSystemBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.fileSystemBrowser.Location = new System.Drawing.Point(0, 0);
            this.fileSystemBrowser.Name = "fileSystemBrowser";
            this.fileSystemBrowser.Padding = new System.Windows.Forms.Padding(5);
            this.fileSystemBrowser.Size = new System.Drawing.Size(861, 441);
            this.fileSystemBrowser.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.AutoSize = true;
            this.btnSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSave.Image = global::RalraRex.Properties.Resources.disk;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(745, 442);
            this.btnSave.MinimumSize = new System.Drawing.Size(109, 32);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 32);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = " Save Changes";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BackupSelectionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(861, 484);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.fileSystemBrowser);
            this.MinimizeBox = false;
            this.Name = "BackupSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " - Selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupSelectionForm_FormClosing);
            this.Load += new System.EventHandler(this.BackupSelectionForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RalraRex.Controls.FileSystemBrowser fileSystemBrowser;
        private System.Windows.Forms.Button btnSave;
    }
}
