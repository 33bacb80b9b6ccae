namespace RalraRex.V2.Panels
{
    partial class BackupSelectionPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            RalraRex.Controls.SkinV2.ButtonStyle buttonStyle1 = new RalraRex.Controls.SkinV2.ButtonStyle();
            this.fastFlowLayoutPanel1 = new RalraRex.Controls.SkinV2.Extended.FastFlowLayoutPanel(this.components);
            this.customSelectionLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.editSelectionButton = new RalraRex.Controls.SkinV2.Button();
            this.desktopLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.desktopTickImage = new RalraRex.Controls.FastDrawPictureBox();
            this.documentsLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.fastDrawPictureBox2 = new RalraRex.Controls.FastDrawPictureBox();
            this.picturesLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.fastDrawPictureBox1 = new RalraRex.Controls.FastDrawPictureBox();
            this.customSelectionOption = new System.Windows.Forms.RadioButton();
            this.autoSelectionLabel = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.autoSelectionOption = new System.Windows.Forms.RadioButton();
            this.fastFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastFlowLayoutPanel1
            // 
            this.fastFlowLayoutPanel1.AutoSize = true;
            this.fastFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastFlowLayoutPanel1.Controls.Add(this.customSelectionLabel);
            this.fastFlowLayoutPanel1.Controls.Add(this.editSelectionButton);
            this.fastFlowLayoutPanel1.Location = new System.Drawing.Point(23, 127);
            this.fastFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.fastFlowLayoutPanel1.Name = "fastFlowLayoutPanel1";
            this.fastFlowLayoutPanel1.Size = new System.Drawing.Size(302, 22);
            this.fastFlowLayoutPanel1.TabIndex = 11;
            // 
            // customSelectionLabel
            // 
            this.customSelectionLabel.antiAlias = false;
            this.customSelectionLabel.autoSize = true;
            this.customSelectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.customSelectionLabel.drawShadow = true;
            this.customSelectionLabel.gradientColor = System.Drawing.SystemColors.ControlText;
            this.customSelectionLabel.Location = new System.Drawing.Point(5, 2);
            this.customSelectionLabel.Margin = new System.Windows.Forms.Padding(5, 2, 5, 2);
            this.customSelectionLabel.Name = "customSelectionLabel";
            this.customSelectionLabel.Size = new System.Drawing.Size(221, 18);
            this.customSelectionLabel.TabIndex = 3;
            this.customSelectionLabel.text = "Custom Selection (Advanced Users)";
            this.customSelectionLabel.textAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.customSelectionLabel.useGradient = false;
            this.customSelectionLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.customSelectionLabel_MouseClick);
            // 
            // editSelectionButton
            // 
            this.editSelectionButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editSelectionButton.BackColor = System.Drawing.Color.Transparent;
            this.editSelectionButton.buttonStyle = buttonStyle1;
            this.editSelectionButton.Enabled = false;
            this.editSelectionButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(137)))), ((int)(((byte)(137)))));
            this.editSelectionButton.hoverIcon = null;
            this.editSelectionButton.icon = null;
            this.editSelectionButton.iconLeftPadding = 8;
            this.editSelectionButton.leftAlignIcon = true;
            this.editSelectionButton.Location = new System.Drawing.Point(234, 3);
            this.editSelectionButton.Name = "editSelectionButton";
            this.editSelectionButton.predifinedButtonStyle = RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles.DefaultStyle;
            this.editSelectionButton.radius = 3F;
            this.editSelectionButton.showBackground = false;
            this.editSelectionButton.showIconSeperator = false;
            this.editSelectionButton.Size = new System.Drawing.Size(65, 16);
            this.editSelectionButton.TabIndex = 4;
            this.editSelectionButton.text = "Edit";
            this.editSelectionButton.textAlignment = System.Drawing.StringAlignment.Near;
            this.editSelectionButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.editSelectionButton_MouseClick);
            // 
            // desktopLabel
            // 
            this.desktopLabel.antiAlias = false;
            this.desktopLabel.autoSize = true;
            this.desktopLabel.AutoSize = true;
            this.desktopLabel.BackColor = System.Drawing.Color.Transparent;
            this.desktopLabel.drawShadow = true;
            this.desktopLabel.gradientColor = System.Drawing.SystemColors.ControlText;
            this.desktopLabel.Location = new System.Drawing.Point(57, 87);
            this.desktopLabel.Margin = new System.Windows.Forms.Padding(9, 2, 9, 2);
            this.desktopLabel.Name = "desktopLabel";
            this.desktopLabel.Size = new System.Drawing.Size(58, 18);
            this.desktopLabel.TabIndex = 10;
            this.desktopLabel.text = "Desktop";
            this.desktopLabel.textAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.desktopLabel.useGradient = false;
            // 
            // desktopTickImage
            // 
            this.desktopTickImage.BackColor = System.Drawing.Color.Transparent;
            this.desktopTickImage.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.desktopTickImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.desktopTickImage.Location = new System.Drawing.Point(32, 86);
            this.desktopTickImage.Name = "desktopTickImage";
            this.desktopTickImage.Size = new System.Drawing.Size(21, 19);
            this.desktopTickImage.TabIndex = 9;
            // 
            // documentsLabel
            // 
            this.documentsLabel.antiAlias = false;
            this.documentsLabel.autoSize = true;
            this.documentsLabel.AutoSize = true;
            this.documentsLabel.BackColor = System.Drawing.Color.Transparent;
            this.documentsLabel.drawShadow = true;
            this.documentsLabel.gradientColor = System.Drawing.SystemColors.ControlText;
            this.documentsLabel.Location = new System.Drawing.Point(57, 62);
            this.documentsLabel.Margin = new System.Windows.Forms.Padding(9, 2, 9, 2);
            this.documentsLabel.Name = "documentsLabel";
            this.documentsLabel.Size = new System.Drawing.Size(76, 18);
            this.documentsLabel.TabIndex = 8;
            this.documentsLabel.text = "Documents";
            this.documentsLabel.textAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.documentsLabel.useGradient = false;
            // 
            // fastDrawPictureBox2
            // 
            this.fastDrawPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.fastDrawPictureBox2.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.fastDrawPictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fastDrawPictureBox2.Location = new System.Drawing.Point(32, 61);
            this.fastDrawPictureBox2.Name = "fastDrawPictureBox2";
            this.fastDrawPictureBox2.Size = new System.Drawing.Size(21, 19);
            this.fastDrawPictureBox2.TabIndex = 7;
            // 
            // picturesLabel
            // 
            this.picturesLabel.antiAlias = false;
            this.picturesLabel.autoSize = true;
            this.picturesLabel.AutoSize = true;
            this.picturesLabel.BackColor = System.Drawing.Color.Transparent;
            this.picturesLabel.drawShadow = true;
            this.picturesLabel.gradientColor = System.Drawing.SystemColors.ControlText;
            this.picturesLabel.Location = new System.Drawing.Point(57, 38);
            this.picturesLabel.Margin = new System.Windows.Forms.Padding(7, 2, 7, 2);
            this.picturesLabel.Name = "picturesLabel";
            this.picturesLabel.Size = new System.Drawing.Size(57, 18);
            this.picturesLabel.TabIndex = 6;
            this.picturesLabel.text = "Pictures";
            this.picturesLabel.textAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.picturesLabel.useGradient = false;
            // 
            // fastDrawPictureBox1
            // 
            this.fastDrawPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.fastDrawPictureBox1.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.fastDrawPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fastDrawPictureBox1.Location = new System.Drawing.Point(32, 36);
            this.fastDrawPictureBox1.Name = "fastDrawPictureBox1";
            this.fastDrawPictureBox1.Size = new System.Drawing.Size(21, 19);
            this.fastDrawPictureBox1.TabIndex = 5;
            // 
            // customSelectionOption
            // 
            this.customSelectionOption.AutoSize = true;
            this.customSelectionOption.Location = new System.Drawing.Point(3, 131);
            this.customSelectionOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customSelectionOption.Name = "customSelectionOption";
            this.customSelectionOption.Size = new System.Drawing.Size(14, 13);
            this.customSelectionOption.TabIndex = 2;
            this.customSelectionOption.TabStop = true;
            this.customSelectionOption.UseVisualStyleBackColor = true;
            this.customSelectionOption.CheckedChanged += new System.EventHandler(this.customSelectionOption_CheckedChanged);
            // 
            // autoSelectionLabel
            // 
            this.autoSelectionLabel.antiAlias = false;
            this.autoSelectionLabel.autoSize = true;
            this.autoSelectionLabel.BackColor = System.Drawing.Color.Transparent;
            this.autoSelectionLabel.drawShadow = true;
            this.autoSelectionLabel.gradientColor = System.Drawing.SystemColors.ControlText;
            this.autoSelectionLabel.Location = new System.Drawing.Point(23, 2);
            this.autoSelectionLabel.Margin = new System.Windows.Forms.Padding(3, 2, 20, 2);
            this.autoSelectionLabel.Name = "autoSelectionLabel";
            this.autoSelectionLabel.Size = new System.Drawing.Size(292, 18);
            this.autoSelectionLabel.TabIndex = 1;
            this.autoSelectionLabel.text = "Backup \'My Documents\' Folder (Recommended)";
            this.autoSelectionLabel.textAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.autoSelectionLabel.useGradient = false;
            this.autoSelectionLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.autoSelectionLabel_MouseClick);
            // 
            // autoSelectionOption
            // 
            this.autoSelectionOption.AutoSize = true;
            this.autoSelectionOption.Checked = true;
            this.autoSelectionOption.Location = new System.Drawing.Point(3, 4);
            this.autoSelectionOption.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.autoSelectionOption.Name = "autoSelectionOption";
            this.autoSelectionOption.Size = new System.Drawing.Size(14, 13);
            this.autoSelectionOption.TabIndex = 0;
            this.autoSelectionOption.TabStop = true;
            this.autoSelectionOption.UseVisualStyleBackColor = true;
            // 
            // BackupSelectionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fastFlowLayoutPanel1);
            this.Controls.Add(this.desktopLabel);
            this.Controls.Add(this.desktopTickImage);
            this.Controls.Add(this.documentsLabel);
            this.Controls.Add(this.fastDrawPictureBox2);
            this.Controls.Add(this.picturesLabel);
            this.Controls.Add(this.fastDrawPictureBox1);
            this.Controls.Add(this.customSelectionOption);
            this.Controls.Add(this.autoSelectionLabel);
            this.Controls.Add(this.autoSelectionOption);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(75)))), ((int)(((byte)(92)))));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BackupSelectionPanel";
            this.Size = new System.Drawing.Size(345, 152);
            this.fastFlowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton autoSelectionOption;
        private RalraRex.Controls.SkinV2.ShadowLabel autoSelectionLabel;
        private RalraRex.Controls.SkinV2.ShadowLabel customSelectionLabel;
        private System.Windows.Forms.RadioButton customSelectionOption;
        private RalraRex.Controls.SkinV2.Button editSelectionButton;
        private RalraRex.Controls.FastDrawPictureBox fastDrawPictureBox1;
        private RalraRex.Controls.SkinV2.ShadowLabel picturesLabel;
        private RalraRex.Controls.SkinV2.ShadowLabel documentsLabel;
        private RalraRex.Controls.FastDrawPictureBox fastDrawPictureBox2;
        private RalraRex.Controls.SkinV2.ShadowLabel desktopLabel;
        private RalraRex.Controls.FastDrawPictureBox desktopTickImage;
        private RalraRex.Controls.SkinV2.Extended.FastFlowLayoutPanel fastFlowLayoutPanel1;





    }
}
