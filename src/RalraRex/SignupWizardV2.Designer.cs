namespace RalraRex
{
	partial class SignupWizardV2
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			RalraRex.Controls.SkinV2.ButtonStyle buttonStyle1 = new RalraRex.Controls.SkinV2.ButtonStyle();
			RalraRex.Controls.SkinV2.ButtonStyle buttonStyle2 = new RalraRex.Controls.SkinV2.ButtonStyle();
			this.leftLogoBox = new System.Windows.Forms.PictureBox();
			this.fastTableLayoutPanel2 = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
			this.header1 = new RalraRex.V2.Header();
			this.fastPanel1 = new RalraRex.Controls.SkinV2.FastPanel(this.components);
			this.backupSelectionPanel1 = new RalraRex.V2.Panels.BackupSelectionPanel();
			this.progressPanel = new RalraRex.V2.Panels.ProgressPanel();
			this.loginPanel1 = new RalraRex.V2.Panels.LoginPanel();
			this.createAccountPanel1 = new RalraRex.Uninstall.CreateAccountPanel();
			this.footerTable = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.spinner = new System.Windows.Forms.PictureBox();
			this.statusLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
			this.noAccountLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
			this.nextButton = new RalraRex.Controls.SkinV2.Button();
			this.createAccountLabel = new RalraRex.Controls.SkinV2.Button();
			this.ppiCreateAccountPanel1 = new RalraRex.V2.Panels.PPICreateAccountPanel();
			((System.ComponentModel.ISupportInitialize)(this.leftLogoBox)).BeginInit();
			this.fastTableLayoutPanel2.SuspendLayout();
			this.fastPanel1.SuspendLayout();
			this.footerTable.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinner)).BeginInit();
			this.SuspendLayout();
			// 
			// leftLogoBox
			// 
			this.leftLogoBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.leftLogoBox.BackColor = System.Drawing.Color.Transparent;
			this.leftLogoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.leftLogoBox.Location = new System.Drawing.Point(0, 114);
			this.leftLogoBox.Name = "leftLogoBox";
			this.leftLogoBox.Size = new System.Drawing.Size(207, 253);
			this.leftLogoBox.TabIndex = 5;
			this.leftLogoBox.TabStop = false;
			this.leftLogoBox.Visible = false;
			// 
			// fastTableLayoutPanel2
			// 
			this.fastTableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fastTableLayoutPanel2.AutoSize = true;
			this.fastTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fastTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
			this.fastTableLayoutPanel2.ColumnCount = 1;
			this.fastTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.fastTableLayoutPanel2.Controls.Add(this.header1, 0, 0);
			this.fastTableLayoutPanel2.Controls.Add(this.fastPanel1, 0, 1);
			this.fastTableLayoutPanel2.Controls.Add(this.footerTable, 0, 2);
			this.fastTableLayoutPanel2.DrawLines = false;
			this.fastTableLayoutPanel2.Location = new System.Drawing.Point(12, 12);
			this.fastTableLayoutPanel2.MinimumSize = new System.Drawing.Size(570, 345);
			this.fastTableLayoutPanel2.Name = "fastTableLayoutPanel2";
			this.fastTableLayoutPanel2.RowCount = 3;
			this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.fastTableLayoutPanel2.Size = new System.Drawing.Size(574, 345);
			this.fastTableLayoutPanel2.TabIndex = 12;
			// 
			// header1
			// 
			this.header1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.header1.AutoSize = true;
			this.header1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.header1.BackColor = System.Drawing.Color.Transparent;
			this.header1.Location = new System.Drawing.Point(0, 0);
			this.header1.Margin = new System.Windows.Forms.Padding(0);
			this.header1.MinimumSize = new System.Drawing.Size(574, 100);
			this.header1.Name = "header1";
			this.header1.Size = new System.Drawing.Size(574, 100);
			this.header1.TabIndex = 0;
			this.header1.TabStop = false;
			// 
			// fastPanel1
			// 
			this.fastPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.fastPanel1.AutoSize = true;
			this.fastPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fastPanel1.BackColor = System.Drawing.Color.Transparent;
			this.fastPanel1.Controls.Add(this.backupSelectionPanel1);
			this.fastPanel1.Controls.Add(this.progressPanel);
			this.fastPanel1.Controls.Add(this.loginPanel1);
			this.fastPanel1.Controls.Add(this.createAccountPanel1);
			this.fastPanel1.Location = new System.Drawing.Point(0, 100);
			this.fastPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.fastPanel1.MinimumSize = new System.Drawing.Size(574, 172);
			this.fastPanel1.Name = "fastPanel1";
			this.fastPanel1.Size = new System.Drawing.Size(574, 200);
			this.fastPanel1.TabIndex = 0;
			this.fastPanel1.TabStop = true;
			// 
			// backupSelectionPanel1
			// 
			this.backupSelectionPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.backupSelectionPanel1.AutoSize = true;
			this.backupSelectionPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.backupSelectionPanel1.BackColor = System.Drawing.Color.Transparent;
			this.backupSelectionPanel1.calledFromSignupWizard = true;
			this.backupSelectionPanel1.clickedManualSelection = false;
			this.backupSelectionPanel1.closedManualSelectionTime = new System.DateTime(((long)(0)));
			this.backupSelectionPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.backupSelectionPanel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
			this.backupSelectionPanel1.Location = new System.Drawing.Point(209, 31);
			this.backupSelectionPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 20, 4);
			this.backupSelectionPanel1.Name = "backupSelectionPanel1";
			this.backupSelectionPanel1.Size = new System.Drawing.Size(345, 152);
			this.backupSelectionPanel1.TabIndex = 6;
			this.backupSelectionPanel1.Visible = false;
			// 
			// progressPanel
			// 
			this.progressPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressPanel.AutoSize = true;
			this.progressPanel.BackColor = System.Drawing.Color.Transparent;
			this.progressPanel.Location = new System.Drawing.Point(19, 0);
			this.progressPanel.Name = "progressPanel";
			this.progressPanel.Size = new System.Drawing.Size(530, 183);
			this.progressPanel.TabIndex = 9;
			this.progressPanel.Visible = false;
			// 
			// loginPanel1
			// 
			this.loginPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.loginPanel1.AutoSize = true;
			this.loginPanel1.BackColor = System.Drawing.Color.Transparent;
			this.loginPanel1.Location = new System.Drawing.Point(1, 0);
			this.loginPanel1.Name = "loginPanel1";
			this.loginPanel1.Size = new System.Drawing.Size(570, 174);
			this.loginPanel1.TabIndex = 0;
			// 
			// createAccountPanel1
			// 
			this.createAccountPanel1.AutoSize = true;
			this.createAccountPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.createAccountPanel1.BackColor = System.Drawing.Color.Transparent;
			this.createAccountPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.createAccountPanel1.Location = new System.Drawing.Point(0, 0);
			this.createAccountPanel1.Name = "createAccountPanel1";
			this.createAccountPanel1.Size = new System.Drawing.Size(574, 200);
			this.createAccountPanel1.TabIndex = 14;
			this.createAccountPanel1.UseBuiltInSpinner = false;
			this.createAccountPanel1.Visible = false;
			// 
			// footerTable
			// 
			this.footerTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.footerTable.AutoSize = true;
			this.footerTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.footerTable.BackColor = System.Drawing.Color.Transparent;
			this.footerTable.ColumnCount = 4;
			this.footerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.footerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.footerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.footerTable.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.footerTable.Controls.Add(this.noAccountLabel, 0, 0);
			this.footerTable.Controls.Add(this.nextButton, 4, 0);
			this.footerTable.Controls.Add(this.createAccountLabel, 0, 1);
			this.footerTable.DrawLines = false;
			this.footerTable.Location = new System.Drawing.Point(0, 300);
			this.footerTable.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);
			this.footerTable.MinimumSize = new System.Drawing.Size(556, 39);
			this.footerTable.Name = "footerTable";
			this.footerTable.RowCount = 2;
			this.footerTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.footerTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.footerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.footerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.footerTable.Size = new System.Drawing.Size(574, 39);
			this.footerTable.TabIndex = 10;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.footerTable.SetColumnSpan(this.flowLayoutPanel1, 2);
			this.flowLayoutPanel1.Controls.Add(this.spinner);
			this.flowLayoutPanel1.Controls.Add(this.statusLabel);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(308, 11);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.footerTable.SetRowSpan(this.flowLayoutPanel1, 2);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(176, 16);
			this.flowLayoutPanel1.TabIndex = 14;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// spinner
			// 
			this.spinner.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.spinner.BackColor = System.Drawing.Color.Transparent;
			this.spinner.Image = global::RalraRex.Properties.Resources.loader;
			this.spinner.Location = new System.Drawing.Point(0, 0);
			this.spinner.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.spinner.Name = "spinner";
			this.spinner.Size = new System.Drawing.Size(16, 16);
			this.spinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.spinner.TabIndex = 8;
			this.spinner.TabStop = false;
			this.spinner.Visible = false;
			// 
			// statusLabel
			// 
			this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.statusLabel.antiAlias = false;
			this.statusLabel.autoSize = true;
			this.statusLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusLabel.drawShadow = true;
			this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusLabel.gradientColor = System.Drawing.SystemColors.ControlText;
			this.statusLabel.Location = new System.Drawing.Point(19, 0);
			this.statusLabel.Margin = new System.Windows.Forms.Padding(0);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.scaledTextBoundary = new System.Drawing.Size(162, 30);
			this.statusLabel.scaleText = false;
			this.statusLabel.scaleTextMaxSize = 0F;
			this.statusLabel.scaleTextMinSize = 0F;
			this.statusLabel.Size = new System.Drawing.Size(157, 15);
			this.statusLabel.TabIndex = 7;
			this.statusLabel.text = "Contacting [BRAND] servers...";
			this.statusLabel.textAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.statusLabel.useGradient = false;
			this.statusLabel.Visible = false;
			// 
			// noAccountLabel
			// 
			this.noAccountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.noAccountLabel.antiAlias = false;
			this.noAccountLabel.autoSize = true;
			this.noAccountLabel.BackColor = System.Drawing.Color.Transparent;
			this.noAccountLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.noAccountLabel.drawShadow = true;
			this.noAccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.noAccountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
			this.noAccountLabel.gradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(114)))), ((int)(((byte)(170)))));
			this.noAccountLabel.Location = new System.Drawing.Point(30, 0);
			this.noAccountLabel.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.noAccountLabel.Name = "noAccountLabel";
			this.noAccountLabel.scaledTextBoundary = new System.Drawing.Size(0, 0);
			this.noAccountLabel.scaleText = false;
			this.noAccountLabel.scaleTextMaxSize = 0F;
			this.noAccountLabel.scaleTextMinSize = 0F;
			this.noAccountLabel.Size = new System.Drawing.Size(180, 21);
			this.noAccountLabel.TabIndex = 2;
			this.noAccountLabel.TabStop = false;
			this.noAccountLabel.text = "Don't have an account?";
			this.noAccountLabel.textAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.noAccountLabel.useGradient = true;
			this.noAccountLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.createAccountLabel_MouseClick);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.nextButton.autoWidth = true;
			this.nextButton.BackColor = System.Drawing.Color.Transparent;
			this.nextButton.buttonStyle = buttonStyle1;
			this.nextButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.nextButton.hoverIcon = null;
			this.nextButton.icon = null;
			this.nextButton.iconLeftPadding = 0;
			this.nextButton.leftAlignIcon = true;
			this.nextButton.Location = new System.Drawing.Point(496, 7);
			this.nextButton.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.nextButton.MinimumSize = new System.Drawing.Size(58, 25);
			this.nextButton.Name = "nextButton";
			this.nextButton.predifinedButtonStyle = default(RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles);
			this.nextButton.radius = 3F;
			this.footerTable.SetRowSpan(this.nextButton, 2);
			this.nextButton.showBackground = true;
			this.nextButton.showIconSeperator = false;
			this.nextButton.Size = new System.Drawing.Size(58, 25);
			this.nextButton.TabIndex = 1;
			this.nextButton.text = "Next";
			this.nextButton.textAlignment = System.Drawing.StringAlignment.Center;
			this.nextButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nextButton_MouseClick);
			// 
			// createAccountLabel
			// 
			this.createAccountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.createAccountLabel.autoWidth = true;
			this.createAccountLabel.BackColor = System.Drawing.Color.Transparent;
			this.createAccountLabel.buttonStyle = buttonStyle2;
			this.createAccountLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.createAccountLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.createAccountLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
			this.createAccountLabel.hoverIcon = null;
			this.createAccountLabel.icon = null;
			this.createAccountLabel.iconLeftPadding = 8;
			this.createAccountLabel.leftAlignIcon = true;
			this.createAccountLabel.Location = new System.Drawing.Point(30, 21);
			this.createAccountLabel.Margin = new System.Windows.Forms.Padding(30, 0, 0, 0);
			this.createAccountLabel.Name = "createAccountLabel";
			this.createAccountLabel.predifinedButtonStyle = default(RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles);
			this.createAccountLabel.radius = 3F;
			this.createAccountLabel.showBackground = false;
			this.createAccountLabel.showIconSeperator = false;
			this.createAccountLabel.Size = new System.Drawing.Size(204, 18);
			this.createAccountLabel.TabIndex = 3;
			this.createAccountLabel.TabStop = false;
			this.createAccountLabel.text = "Click here to create one today";
			this.createAccountLabel.textAlignment = System.Drawing.StringAlignment.Near;
			this.createAccountLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.createAccountLabel_MouseClick);
			// 
			// ppiCreateAccountPanel1
			// 
			this.ppiCreateAccountPanel1.AutoSize = true;
			this.ppiCreateAccountPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ppiCreateAccountPanel1.BackColor = System.Drawing.Color.Transparent;
			this.ppiCreateAccountPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ppiCreateAccountPanel1.Location = new System.Drawing.Point(0, 0);
			this.ppiCreateAccountPanel1.Name = "ppiCreateAccountPanel1";
			this.ppiCreateAccountPanel1.Size = new System.Drawing.Size(592, 366);
			this.ppiCreateAccountPanel1.TabIndex = 13;
			this.ppiCreateAccountPanel1.Visible = false;
			// 
			// SignupWizardV2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackgroundImage = global::RalraRex.Properties.Resources.signupWizBG;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Controls.Add(this.ppiCreateAccountPanel1);
			this.Controls.Add(this.leftLogoBox);
			this.Controls.Add(this.fastTableLayoutPanel2);
			this.DoubleBuffered = true;
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(608, 405);
			this.Name = "SignupWizardV2";
			this.Text = "[BRAND] Setup Wizard";
			this.Load += new System.EventHandler(this.SignupWizardV2_Load);
			((System.ComponentModel.ISupportInitialize)(this.leftLogoBox)).EndInit();
			this.fastTableLayoutPanel2.ResumeLayout(false);
			this.fastTableLayoutPanel2.PerformLayout();
			this.fastPanel1.ResumeLayout(false);
			this.fastPanel1.PerformLayout();
			this.footerTable.ResumeLayout(false);
			this.footerTable.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinner)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private RalraRex.V2.Header header1;
		private RalraRex.Controls.SkinV2.Button nextButton;
		private RalraRex.Controls.SkinV2.ShadowLabel noAccountLabel;
		private RalraRex.Controls.SkinV2.Button createAccountLabel;
		private RalraRex.V2.Panels.LoginPanel loginPanel1;
		private System.Windows.Forms.PictureBox leftLogoBox;
		private RalraRex.V2.Panels.BackupSelectionPanel backupSelectionPanel1;
		private RalraRex.Controls.SkinV2.ShadowLabel statusLabel;
		private System.Windows.Forms.PictureBox spinner;
		private RalraRex.V2.Panels.ProgressPanel progressPanel;
		private RalraRex.Controls.SkinV2.FastTableLayoutPanel footerTable;
		private RalraRex.Controls.SkinV2.FastPanel fastPanel1;
		private RalraRex.Controls.SkinV2.FastTableLayoutPanel fastTableLayoutPanel2;
		private RalraRex.V2.Panels.PPICreateAccountPanel ppiCreateAccountPanel1;
		private RalraRex.Uninstall.CreateAccountPanel createAccountPanel1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
	}
}
