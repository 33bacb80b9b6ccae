namespace RalraRex.Uninstall
{
    partial class UninstallDetailsPanel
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
            this.components = new System.ComponentModel.Container();
            this.fastTableLayoutPanel1 = new RalraRex.Controls.SkinV2.FastTableLayoutPanel(this.components);
            this.fastDrawPictureBox3 = new RalraRex.Controls.FastDrawPictureBox();
            this.fastDrawPictureBox1 = new RalraRex.Controls.FastDrawPictureBox();
            this.shadowLabel1 = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.fastDrawPictureBox2 = new RalraRex.Controls.FastDrawPictureBox();
            this.shadowLabel2 = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.shadowLabel3 = new RalraRex.Controls.SkinV2.ShadowLabel();
            this.fastTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fastTableLayoutPanel1
            // 
            this.fastTableLayoutPanel1.AutoSize = true;
            this.fastTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fastTableLayoutPanel1.ColumnCount = 2;
            this.fastTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fastTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.fastTableLayoutPanel1.Controls.Add(this.fastDrawPictureBox3, 0, 1);
            this.fastTableLayoutPanel1.Controls.Add(this.fastDrawPictureBox1, 0, 0);
            this.fastTableLayoutPanel1.Controls.Add(this.shadowLabel1, 1, 0);
            this.fastTableLayoutPanel1.Controls.Add(this.fastDrawPictureBox2, 0, 2);
            this.fastTableLayoutPanel1.Controls.Add(this.shadowLabel2, 1, 1);
            this.fastTableLayoutPanel1.Controls.Add(this.shadowLabel3, 1, 2);
            this.fastTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastTableLayoutPanel1.DrawLines = false;
            this.fastTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.fastTableLayoutPanel1.Name = "fastTableLayoutPanel1";
            this.fastTableLayoutPanel1.RowCount = 3;
            this.fastTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.fastTableLayoutPanel1.Size = new System.Drawing.Size(343, 102);
            this.fastTableLayoutPanel1.TabIndex = 0;
            // 
            // fastDrawPictureBox3
            // 
            this.fastDrawPictureBox3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fastDrawPictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.fastDrawPictureBox3.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.fastDrawPictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fastDrawPictureBox3.Location = new System.Drawing.Point(3, 37);
            this.fastDrawPictureBox3.Name = "fastDrawPictureBox3";
            this.fastDrawPictureBox3.Size = new System.Drawing.Size(28, 28);
            this.fastDrawPictureBox3.TabIndex = 2;
            // 
            // fastDrawPictureBox1
            // 
            this.fastDrawPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fastDrawPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.fastDrawPictureBox1.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.fastDrawPictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fastDrawPictureBox1.Location = new System.Drawing.Point(3, 3);
            this.fastDrawPictureBox1.Name = "fastDrawPictureBox1";
            this.fastDrawPictureBox1.Size = new System.Drawing.Size(28, 28);
            this.fastDrawPictureBox1.TabIndex = 0;
            // 
            // shadowLabel1
            // 
            this.shadowLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shadowLabel1.antiAlias = true;
            this.shadowLabel1.autoSize = true;
            this.shadowLabel1.BackColor = System.Drawing.Color.Transparent;
            this.shadowLabel1.drawShadow = true;
            this.shadowLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shadowLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.shadowLabel1.gradientColor = System.Drawing.SystemColors.ControlText;
            this.shadowLabel1.Location = new System.Drawing.Point(37, 7);
            this.shadowLabel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.shadowLabel1.Name = "shadowLabel1";
            this.shadowLabel1.Size = new System.Drawing.Size(303, 21);
            this.shadowLabel1.TabIndex = 3;
            this.shadowLabel1.text = "Backup 1,000 Songs, Movies & Photos";
            this.shadowLabel1.textAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.shadowLabel1.useGradient = false;
            // 
            // fastDrawPictureBox2
            // 
            this.fastDrawPictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fastDrawPictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.fastDrawPictureBox2.BackgroundImage = global::RalraRex.Properties.Resources.blackTick;
            this.fastDrawPictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.fastDrawPictureBox2.Location = new System.Drawing.Point(3, 71);
            this.fastDrawPictureBox2.Name = "fastDrawPictureBox2";
            this.fastDrawPictureBox2.Size = new System.Drawing.Size(28, 28);
            this.fastDrawPictureBox2.TabIndex = 1;
            // 
            // shadowLabel2
            // 
            this.shadowLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shadowLabel2.antiAlias = true;
            this.shadowLabel2.autoSize = true;
            this.shadowLabel2.BackColor = System.Drawing.Color.Transparent;
            this.shadowLabel2.drawShadow = true;
            this.shadowLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shadowLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.shadowLabel2.gradientColor = System.Drawing.SystemColors.ControlText;
            this.shadowLabel2.Location = new System.Drawing.Point(36, 41);
            this.shadowLabel2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.shadowLabel2.Name = "shadowLabel2";
            this.shadowLabel2.Size = new System.Drawing.Size(255, 21);
            this.shadowLabel2.TabIndex = 4;
            this.shadowLabel2.text = "100% Automated Online Backup";
            this.shadowLabel2.textAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.shadowLabel2.useGradient = false;
            // 
            // shadowLabel3
            // 
            this.shadowLabel3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.shadowLabel3.antiAlias = true;
            this.shadowLabel3.autoSize = true;
            this.shadowLabel3.BackColor = System.Drawing.Color.Transparent;
            this.shadowLabel3.drawShadow = true;
            this.shadowLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.shadowLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.shadowLabel3.gradientColor = System.Drawing.SystemColors.ControlText;
            this.shadowLabel3.Location = new System.Drawing.Point(36, 75);
            this.shadowLabel3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 2);
            this.shadowLabel3.Name = "shadowLabel3";
            this.shadowLabel3.Size = new System.Drawing.Size(303, 21);
            this.shadowLabel3.TabIndex = 5;
            this.shadowLabel3.text = "Never Lose or Be Without a File Again!";
            this.shadowLabel3.textAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.shadowLabel3.useGradient = false;
            // 
            // UninstallDetailsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.fastTableLayoutPanel1);
            this.Name = "UninstallDetailsPanel";
            this.Size = new System.Drawing.Size(343, 102);
            this.fastTableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RalraRex.Controls.SkinV2.FastTableLayoutPanel fastTableLayoutPanel1;
        private RalraRex.Controls.SkinV2.ShadowLabel shadowLabel3;
        private RalraRex.Controls.SkinV2.ShadowLabel shadowLabel2;
        private RalraRex.Controls.FastDrawPictureBox fastDrawPictureBox3;
        private RalraRex.Controls.FastDrawPictureBox fastDrawPictureBox1;
        private RalraRex.Controls.FastDrawPictureBox fastDrawPictureBox2;
        private RalraRex.Controls.SkinV2.ShadowLabel shadowLabel1;
    }
}
