/*
 * Builds a fixed-size panel that lists four translated feature lines with icons in a table, under
 * a headline row, with a logo whose visibility comes from brand settings. The headline appears in
 * one of two exclusive forms: one translated label, or three fixed English labels, chosen by the
 * current language. The constructor builds the controls, fills the text, and calls initText again
 * on every locale change, which also picks the headline form and re-lays out the panels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalraRex.Controls;
using RalraRex.Controls.SkinV2;
using GetText;

namespace RalraRex.V2.Panels
{
    public class PPISignupDetailsPanel : RalraRex.Controls.SkinV2.Panel
    {
        private System.ComponentModel.IContainer components;
        private FastTableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private ShadowLabel label5;
        private PictureBox pictureBox5;
        private ShadowLabel englishLabel1;
        private ShadowLabel englishLabel2;
        private ShadowLabel englishLabel3;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;

        public PPISignupDetailsPanel()
        {
            InitializeComponent();
            // This is set only once here, so a later locale change does not update the logo's
            // visibility.
            pictureBox5.Visible = Brands.Brand.showNortonLogo;
            initText();
            Layout += new LayoutEventHandler(PPISignupDetailsPanel_Layout);
            // Each locale change refills all the texts and picks the headline form again.
            GetText.L.LocaleChanged += (s, e) =>
                {
                    initText();
                };
        }
        void PPISignupDetailsPanel_Load(object sender, EventArgs e)
        {
            UpdateForEnglish();
        }
        void UpdateForEnglish()
        {
            try
            {
                SuspendLayout();
                // For example, "en-US" becomes "en-us" and gives true, while a bare "en" gives
                // false because the hyphen is required.
                bool isEnglish = L.CurrentLanguage.ToLower().StartsWith("en-");
                // The three English labels and the translated headline are never visible at the
                // same time.
                flowLayoutPanel1.Visible = isEnglish;
                label5.Visible = !isEnglish;
                ResumeLayout();
            }
            catch (Exception exc)
            {
                // Failures are logged and not rethrown, so callers such as initText carry on.
                Utilities.Logger.logException(exc, Utilities.Logger.LogFile.c_RalraRexV2_Log);
            }
        }
        void PPISignupDetailsPanel_Layout(object sender, LayoutEventArgs e)
        {
            tableLayoutPanel1.PerformLayout();
        }
        public void initText()
        {
            label1.Text = L._("100% Free PC Backup");
            label2.Text = L._("Unlimited Storage Space");
            label3.Text = L._("Automated Backup");
            label4.Text = L._("Free Mobile / Tablet Apps");
            label5.text = L._("We Help Protect Over 2.5 Million Computers");
            // This runs after the texts are set, so the headline form matches the language just
            // applied.
            UpdateForEnglish();
            tableLayoutPanel1.PerformLayout();
            flowLayoutPanel1.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has nine columns: fixed 20px outer columns and 10px spacer columns around the
        /// auto-sized icon and label pairs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new FastTableLayoutPanel(this.components);
            this.pictureBox1 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox4 = new PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.label5 = new ShadowLabel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.englishLabel1 = new ShadowLabel();
            this.englishLabel2 = new ShadowLabel();
            this.englishLabel3 = new ShadowLabel();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox4, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.label3, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox3, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox5, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.DrawLines = false;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(534, 105);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.None;
            this.pictureBox1.Image = RalraRex.Properties.Resources.StarGrey;
            this.pictureBox1.Location = new Point(23, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(16, 16);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = AnchorStyles.None;
            this.pictureBox2.Image = RalraRex.Properties.Resources.ChartIconGrey;
            this.pictureBox2.Location = new Point(23, 72);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(16, 14);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(108, 108, 108);
            this.label1.Location = new Point(50, 44);
            this.label1.Margin = new Padding(8, 0, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.label2.ForeColor = Color.FromArgb(108, 108, 108);
            this.label2.Location = new Point(50, 71);
            this.label2.Margin = new Padding(8, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "label2";
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.label4.ForeColor = Color.FromArgb(108, 108, 108);
            this.label4.Location = new Point(138, 71);
            this.label4.Margin = new Padding(8, 0, 3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "label4";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = AnchorStyles.Right;
            this.pictureBox4.Image = RalraRex.Properties.Resources.DeviceGrey;
            this.pictureBox4.Location = new Point(114, 71);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(13, 16);
            this.pictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.label3.ForeColor = Color.FromArgb(108, 108, 108);
            this.label3.Location = new Point(138, 44);
            this.label3.Margin = new Padding(8, 0, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(46, 17);
            this.label3.TabIndex = 8;
            this.label3.Text = "label3";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = AnchorStyles.Right;
            this.pictureBox3.Image = RalraRex.Properties.Resources.CogGrey;
            this.pictureBox3.Location = new Point(112, 45);
            this.pictureBox3.Margin = new Padding(3, 3, 2, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(16, 16);
            this.pictureBox3.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = RalraRex.Properties.Resources.Norton;
            this.pictureBox5.Location = new Point(200, 42);
            this.pictureBox5.Margin = new Padding(3, 0, 3, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.tableLayoutPanel1.SetRowSpan(this.pictureBox5, 2);
            this.pictureBox5.Size = new Size(100, 50);
            this.pictureBox5.TabIndex = 10;
            this.pictureBox5.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel2, 7);
            this.flowLayoutPanel2.Controls.Add(this.label5);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Location = new Point(23, 11);
            this.flowLayoutPanel2.Margin = new Padding(3, 3, 3, 6);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(488, 25);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.antiAlias = true;
            this.label5.autoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.drawShadow = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.FromArgb(42, 42, 42);
            this.label5.gradientColor = SystemColors.ControlText;
            this.label5.Location = new Point(0, 2);
            this.label5.Margin = new Padding(0, 2, 0, 0);
            this.label5.Name = "label5";
            this.label5.scaledTextBoundary = new Size(0, 0);
            this.label5.scaleText = false;
            this.label5.scaleTextMaxSize = 0F;
            this.label5.scaleTextMinSize = 0F;
            this.label5.Size = new Size(78, 23);
            this.label5.TabIndex = 11;
            this.label5.TabStop = false;
            this.label5.text = "LABEL5";
            this.label5.textAlignment = ContentAlignment.MiddleLeft;
            this.label5.useGradient = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.englishLabel1);
            this.flowLayoutPanel1.Controls.Add(this.englishLabel2);
            this.flowLayoutPanel1.Controls.Add(this.englishLabel3);
            this.flowLayoutPanel1.Location = new Point(78, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(410, 25);
            this.flowLayoutPanel1.TabIndex = 12;
            // 
            // englishLabel1
            // 
            this.englishLabel1.Anchor = AnchorStyles.Top;
            this.englishLabel1.antiAlias = false;
            this.englishLabel1.autoSize = true;
            this.englishLabel1.BackColor = Color.Transparent;
            this.englishLabel1.drawShadow = true;
            this.englishLabel1.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.englishLabel1.ForeColor = Color.FromArgb(42, 42, 42);
            this.englishLabel1.gradientColor = SystemColors.ControlText;
            this.englishLabel1.Location = new Point(0, 0);
            this.englishLabel1.Margin = new Padding(0);
            this.englishLabel1.Name = "englishLabel1";
            this.englishLabel1.scaledTextBoundary = new Size(0, 0);
            this.englishLabel1.scaleText = false;
            this.englishLabel1.scaleTextMaxSize = 0F;
            this.englishLabel1.scaleTextMinSize = 0F;
            this.englishLabel1.Size = new Size(202, 25);
            this.englishLabel1.TabIndex = 11;
            this.englishLabel1.TabStop = false;
            this.englishLabel1.text = "We Help Protect Over";
            this.englishLabel1.textAlignment = ContentAlignment.TopRight;
            this.englishLabel1.useGradient = true;
            // 
            // englishLabel2
            // 
            this.englishLabel2.Anchor = AnchorStyles.Top;
            this.englishLabel2.antiAlias = false;
            this.englishLabel2.autoSize = true;
            this.englishLabel2.BackColor = Color.Transparent;
            this.englishLabel2.drawShadow = true;
            this.englishLabel2.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.englishLabel2.ForeColor = Color.FromArgb(30, 92, 163);
            this.englishLabel2.gradientColor = SystemColors.ControlText;
            this.englishLabel2.Location = new Point(202, 0);
            this.englishLabel2.Margin = new Padding(0);
            this.englishLabel2.Name = "englishLabel2";
            this.englishLabel2.scaledTextBoundary = new Size(0, 0);
            this.englishLabel2.scaleText = false;
            this.englishLabel2.scaleTextMaxSize = 0F;
            this.englishLabel2.scaleTextMinSize = 0F;
            this.englishLabel2.Size = new Size(100, 25);
            this.englishLabel2.TabIndex = 12;
            this.englishLabel2.text = "2.5 Million";
            this.englishLabel2.textAlignment = ContentAlignment.TopCenter;
            this.englishLabel2.useGradient = false;
            // 
            // englishLabel3
            // 
            this.englishLabel3.Anchor = AnchorStyles.Top;
            this.englishLabel3.antiAlias = false;
            this.englishLabel3.autoSize = true;
            this.englishLabel3.BackColor = Color.Transparent;
            this.englishLabel3.drawShadow = true;
            this.englishLabel3.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.englishLabel3.ForeColor = Color.FromArgb(42, 42, 42);
            this.englishLabel3.gradientColor = SystemColors.ControlText;
            this.englishLabel3.Location = new Point(302, 0);
            this.englishLabel3.Margin = new Padding(0);
            this.englishLabel3.Name = "englishLabel3";
            this.englishLabel3.scaledTextBoundary = new Size(0, 0);
            this.englishLabel3.scaleText = false;
            this.englishLabel3.scaleTextMaxSize = 0F;
            this.englishLabel3.scaleTextMinSize = 0F;
            this.englishLabel3.Size = new Size(108, 25);
            this.englishLabel3.TabIndex = 13;
            this.englishLabel3.text = "Computers";
            this.englishLabel3.textAlignment = ContentAlignment.TopLeft;
            this.englishLabel3.useGradient = false;
            // 
            // PPISignupDetailsPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PPISignupDetailsPanel";
            this.Size = new Size(534, 105);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
