using RalraRex.Controls.SkinV2;
using System.Windows.Forms;
using System.Drawing;

namespace RalraRex.Uninstall {
    public partial class Uninstall{
        private System.ComponentModel.IContainer components;
        
        private FastTableLayoutPanel fastTableLayoutPanel1;
        private RalraRex.Controls.SkinV2.Button continueButton;
        private RalraRex.Controls.SkinV2.Button uninstallButton;
        private FastTableLayoutPanel fastTableLayoutPanel2;
        private FastTableLayoutPanel fastTableLayoutPanel3;
        public ShadowLabel titleLabel;
        private FastPanel contentPanel;
        private CreateAccountPanel createAccountPanel1;
        public ShadowLabel subtitleLabel;
        private RalraRex.V2.Panels.ProgressPanel progressPanel1;
        private FastTableLayoutPanel progressLayoutPanel;
        private UninstallDetailsPanel uninstallDetailsPanel1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            RalraRex.Controls.SkinV2.ButtonStyle buttonStyle1 = new RalraRex.Controls.SkinV2.ButtonStyle();
            RalraRex.Controls.SkinV2.ButtonStyle buttonStyle2 = new RalraRex.Controls.SkinV2.ButtonStyle();
            this.fastTableLayoutPanel2 = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
            this.fastTableLayoutPanel1 = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
            this.continueButton = new RalraRex.Controls.SkinV2.Button();
            this.uninstallButton = new RalraRex.Controls.SkinV2.Button();
            this.fastTableLayoutPanel3 = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
            this.subtitleLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.titleLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.contentPanel = new RalraRex.Controls.SkinV2.FastPanel(this.components);
            this.uninstallDetailsPanel1 = new RalraRex.Uninstall.UninstallDetailsPanel();
            this.progressLayoutPanel = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
            this.progressPanel1 = new RalraRex.V2.Panels.ProgressPanel();
            this.createAccountPanel1 = new RalraRex.Uninstall.CreateAccountPanel();
            this.fastTableLayoutPanel2.SuspendLayout();
            this.fastTableLayoutPanel1.SuspendLayout();
            this.fastTableLayoutPanel3.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.progressLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastTableLayoutPanel2
            // 
            this.fastTableLayoutPanel2.AutoSize = true;
            this.fastTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.fastTableLayoutPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fastTableLayoutPanel2.ColumnCount = 1;
            this.fastTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fastTableLayoutPanel2.Controls.Add(this.fastTableLayoutPanel1, 0, 2);
            this.fastTableLayoutPanel2.Controls.Add(this.fastTableLayoutPanel3, 0, 0);
            this.fastTableLayoutPanel2.Controls.Add(this.contentPanel, 0, 1);
            this.fastTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastTableLayoutPanel2.DrawLines = false;
            this.fastTableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.fastTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.fastTableLayoutPanel2.Name = "fastTableLayoutPanel2";
            this.fastTableLayoutPanel2.RowCount = 3;
            this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel2.Size = new System.Drawing.Size(698, 513);
            this.fastTableLayoutPanel2.TabIndex = 1;
            // 
            // fastTableLayoutPanel1
            // 
            this.fastTableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fastTableLayoutPanel1.AutoSize = true;
            this.fastTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.fastTableLayoutPanel1.ColumnCount = 2;
            this.fastTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fastTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fastTableLayoutPanel1.Controls.Add(this.continueButton, 0, 0);
            this.fastTableLayoutPanel1.Controls.Add(this.uninstallButton, 1, 0);
            this.fastTableLayoutPanel1.DrawLines = false;
            this.fastTableLayoutPanel1.Location = new System.Drawing.Point(2, 453);
            this.fastTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 16);
            this.fastTableLayoutPanel1.Name = "fastTableLayoutPanel1";
            this.fastTableLayoutPanel1.RowCount = 1;
            this.fastTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel1.Size = new System.Drawing.Size(338, 44);
            this.fastTableLayoutPanel1.TabIndex = 0;
            // 
            // continueButton
            // 
            this.continueButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.continueButton.autoWidth = true;
            this.continueButton.BackColor = System.Drawing.Color.Transparent;
            this.continueButton.buttonStyle = buttonStyle1;
            this.continueButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.continueButton.ForeColor = System.Drawing.Color.White;
            this.continueButton.hoverIcon = ((System.Drawing.Bitmap)(null));
            this.continueButton.icon = ((System.Drawing.Bitmap)(null));
            this.continueButton.iconLeftPadding = 8;
            this.continueButton.leftAlignIcon = true;
            this.continueButton.Location = new System.Drawing.Point(40, 0);
            this.continueButton.Margin = new System.Windows.Forms.Padding(40, 0, 2, 3);
            this.continueButton.Name = "continueButton";
            this.continueButton.predifinedButtonStyle = RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles.Blue;
            this.continueButton.radius = 3F;
            this.continueButton.showBackground = true;
            this.continueButton.showIconSeperator = false;
            this.continueButton.Size = new System.Drawing.Size(183, 41);
            this.continueButton.TabIndex = 0;
            this.continueButton.text = "Get 1GB FREE!";
            this.continueButton.textAlignment = System.Drawing.StringAlignment.Center;
            // 
            // uninstallButton
            // 
            this.uninstallButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.uninstallButton.autoWidth = true;
            this.uninstallButton.BackColor = System.Drawing.Color.Transparent;
            this.uninstallButton.buttonStyle = buttonStyle2;
            this.uninstallButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.5F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.uninstallButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(103)))), ((int)(((byte)(121)))));
            this.uninstallButton.hoverIcon = ((System.Drawing.Bitmap)(null));
            this.uninstallButton.icon = ((System.Drawing.Bitmap)(null));
            this.uninstallButton.iconLeftPadding = 8;
            this.uninstallButton.leftAlignIcon = true;
            this.uninstallButton.Location = new System.Drawing.Point(237, 13);
            this.uninstallButton.Margin = new System.Windows.Forms.Padding(12, 3, 2, 3);
            this.uninstallButton.Name = "uninstallButton";
            this.uninstallButton.predifinedButtonStyle = RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles.BlueText;
            this.uninstallButton.radius = 3F;
            this.uninstallButton.showBackground = false;
            this.uninstallButton.showIconSeperator = false;
            this.uninstallButton.Size = new System.Drawing.Size(99, 18);
            this.uninstallButton.TabIndex = 1;
            this.uninstallButton.text = "No Thanks";
            this.uninstallButton.textAlignment = System.Drawing.StringAlignment.Near;
            // 
            // fastTableLayoutPanel3
            // 
            this.fastTableLayoutPanel3.AutoSize = true;
            this.fastTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.fastTableLayoutPanel3.ColumnCount = 1;
            this.fastTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fastTableLayoutPanel3.Controls.Add(this.subtitleLabel, 0, 1);
            this.fastTableLayoutPanel3.Controls.Add(this.titleLabel, 0, 0);
            this.fastTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastTableLayoutPanel3.DrawLines = false;
            this.fastTableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.fastTableLayoutPanel3.Name = "fastTableLayoutPanel3";
            this.fastTableLayoutPanel3.RowCount = 2;
            this.fastTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel3.Size = new System.Drawing.Size(692, 88);
            this.fastTableLayoutPanel3.TabIndex = 1;
            // 
            // subtitleLabel
            // 
            this.subtitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.subtitleLabel.antiAlias = true;
            this.subtitleLabel.autoSize = true;
            this.subtitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.subtitleLabel.drawShadow = true;
            this.subtitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.subtitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(124)))), ((int)(((byte)(125)))));
            this.subtitleLabel.gradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(123)))), ((int)(((byte)(126)))));
            this.subtitleLabel.Location = new System.Drawing.Point(191, 62);
            this.subtitleLabel.Margin = new System.Windows.Forms.Padding(2);
            this.subtitleLabel.Name = "subtitleLabel";
            this.subtitleLabel.Size = new System.Drawing.Size(309, 24);
            this.subtitleLabel.TabIndex = 4;
            this.subtitleLabel.TabStop = false;
            this.subtitleLabel.text = "We Want To Offer You 1GB FREE!";
            this.subtitleLabel.textAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.subtitleLabel.useGradient = false;
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.titleLabel.antiAlias = true;
            this.titleLabel.autoSize = true;
            this.titleLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.drawShadow = true;
            this.titleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 34F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(59)))), ((int)(((byte)(69)))));
            this.titleLabel.gradientColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(144)))), ((int)(((byte)(165)))));
            this.titleLabel.Location = new System.Drawing.Point(157, 16);
            this.titleLabel.Margin = new System.Windows.Forms.Padding(3, 16, 0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(380, 44);
            this.titleLabel.TabIndex = 3;
            this.titleLabel.TabStop = false;
            this.titleLabel.text = "Before You Uninstall...";
            this.titleLabel.textAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.titleLabel.useGradient = true;
            // 
            // contentPanel
            // 
            this.contentPanel.AutoSize = true;
            this.contentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.contentPanel.Controls.Add(this.uninstallDetailsPanel1);
            this.contentPanel.Controls.Add(this.progressLayoutPanel);
            this.contentPanel.Controls.Add(this.createAccountPanel1);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(20, 94);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(658, 218);
            this.contentPanel.TabIndex = 2;
            // 
            // uninstallDetailsPanel1
            // 
            this.uninstallDetailsPanel1.AutoSize = true;
            this.uninstallDetailsPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uninstallDetailsPanel1.BackColor = System.Drawing.Color.Transparent;
            this.uninstallDetailsPanel1.Location = new System.Drawing.Point(3, 16);
            this.uninstallDetailsPanel1.Name = "uninstallDetailsPanel1";
            this.uninstallDetailsPanel1.Size = new System.Drawing.Size(343, 102);
            this.uninstallDetailsPanel1.TabIndex = 3;
            // 
            // progressLayoutPanel
            // 
            this.progressLayoutPanel.AutoSize = true;
            this.progressLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.progressLayoutPanel.ColumnCount = 1;
            this.progressLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.progressLayoutPanel.Controls.Add(this.progressPanel1, 0, 0);
            this.progressLayoutPanel.DrawLines = false;
            this.progressLayoutPanel.Location = new System.Drawing.Point(157, 42);
            this.progressLayoutPanel.MinimumSize = new System.Drawing.Size(406, 150);
            this.progressLayoutPanel.Name = "progressLayoutPanel";
            this.progressLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.progressLayoutPanel.RowCount = 1;
            this.progressLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.progressLayoutPanel.Size = new System.Drawing.Size(406, 173);
            this.progressLayoutPanel.TabIndex = 2;
            // 
            // progressPanel1
            // 
            this.progressPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressPanel1.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Location = new System.Drawing.Point(3, 20);
            this.progressPanel1.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.progressPanel1.Name = "progressPanel1";
            this.progressPanel1.Size = new System.Drawing.Size(400, 130);
            this.progressPanel1.TabIndex = 1;
            // 
            // createAccountPanel1
            // 
            this.createAccountPanel1.AutoSize = true;
            this.createAccountPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.createAccountPanel1.BackColor = System.Drawing.Color.Transparent;
            this.createAccountPanel1.Location = new System.Drawing.Point(0, 0);
            this.createAccountPanel1.Name = "createAccountPanel1";
            this.createAccountPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 30);
            this.createAccountPanel1.Size = new System.Drawing.Size(424, 211);
            this.createAccountPanel1.TabIndex = 0;
            this.createAccountPanel1.UseBuiltInSpinner = false;
            // 
            // Uninstall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::RalraRex.Properties.Resources.signupWizBG;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(698, 513);
            this.ControlBox = false;
            this.Controls.Add(this.fastTableLayoutPanel2);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(634, 337);
            this.Name = "Uninstall";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uninstall";
            this.fastTableLayoutPanel2.ResumeLayout(false);
            this.fastTableLayoutPanel2.PerformLayout();
            this.fastTableLayoutPanel1.ResumeLayout(false);
            this.fastTableLayoutPanel3.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.progressLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
