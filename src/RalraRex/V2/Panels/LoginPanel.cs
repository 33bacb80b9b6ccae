/*
 * A Windows Forms login panel that lays out username and password boxes, a forgot-password link, a
 * validation arrow for each field and a hidden error label in two nested tables. The label texts
 * are localized when the panel is built and set again on each locale change. On load, the username
 * box is filled from a stored setting. Either box's enterKeyPressed event raises KeyPressSubmit.
 * validate trims both fields, marks the ones that fail and sets one error message for them.
 */
namespace RalraRex.V2.Panels
{
    using RalraRex;
    using RalraRex.Brands;
    using RalraRex.Controls;
    using RalraRex.Controls.SkinV2;
    using RalraRex.V2;
    using GetText;
    using SharedStack.GlobalSettings;
    using SharedStack.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LoginPanel : FastDrawPictureBox
    {
        private IContainer components;
        private FastTableLayoutPanel tableLayoutPanel1;
        private ShadowLabel usernameLabel;
        private ShadowLabel passwordLabel;
        private ShadowLabel forgotPasswordLink;
        private ValidationArrow usernameValidArrow;
        private ValidationArrow passwordValidArrow;
        private FastTableLayoutPanel tableLayoutPanel2;
        public TextBoxContainer usernameTBContainer;
        public TextBoxContainer passwordTBContainer;
        private ShadowLabel errorLabel;

        /// <summary>
        /// Raised from either text box's enterKeyPressed handler; it fires whether or not the
        /// fields would pass validate.
        /// </summary>
        public event EventHandler KeyPressSubmit;

        public LoginPanel()
        {
            this.InitializeComponent();
            this.initText();
            this.passwordTBContainer.textBox.UseSystemPasswordChar = true;
            // Runs initText again on each locale change, so the labels follow the current
            // language.
            GetText.L.LocaleChanged += (s, e) => this.initText();
        }

        private void initText()
        {
            this.usernameLabel.text = L._("Username / Email");
            this.passwordLabel.text = L._("Password");
            this.forgotPasswordLink.text = L._("Forgot your Password?");
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RalraRex.V2.Panels.LoginPanel));
            this.tableLayoutPanel2 = new FastTableLayoutPanel(this.components);
            this.tableLayoutPanel1 = new FastTableLayoutPanel(this.components);
            this.usernameTBContainer = new TextBoxContainer();
            this.usernameLabel = new ShadowLabel();
            this.passwordLabel = new ShadowLabel();
            this.forgotPasswordLink = new ShadowLabel();
            this.usernameValidArrow = new ValidationArrow();
            this.passwordValidArrow = new ValidationArrow();
            this.passwordTBContainer = new TextBoxContainer();
            this.errorLabel = new ShadowLabel();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.DrawLines = false;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 201f));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(508, 201);
            this.tableLayoutPanel2.TabIndex = 1;
            this.tableLayoutPanel1.Anchor = AnchorStyles.None;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
            this.tableLayoutPanel1.Controls.Add(this.usernameTBContainer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.usernameLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.forgotPasswordLink, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.usernameValidArrow, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.passwordValidArrow, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.passwordTBContainer, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.errorLabel, 0, 0);
            this.tableLayoutPanel1.DrawLines = false;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(64, 39);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(379, 123);
            this.tableLayoutPanel1.TabIndex = 0;
            this.usernameTBContainer.Anchor = AnchorStyles.None;
            this.usernameTBContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.usernameTBContainer.BackColor = Color.Transparent;
            this.usernameTBContainer.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.usernameTBContainer.Location = new System.Drawing.Point(134, 23);
            this.usernameTBContainer.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.usernameTBContainer.Name = "usernameTBContainer";
            this.usernameTBContainer.Size = new System.Drawing.Size(212, 34);
            this.usernameTBContainer.TabIndex = 10;
            this.usernameTBContainer.enterKeyPressed += new EventHandler(this.usernameTBContainer_enterKeyPressed);
            this.usernameLabel.Anchor = AnchorStyles.Left;
            this.usernameLabel.antiAlias = false;
            this.usernameLabel.autoSize = true;
            this.usernameLabel.BackColor = Color.Transparent;
            this.usernameLabel.drawShadow = true;
            this.usernameLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.usernameLabel.ForeColor = Color.FromArgb(122, 124, 125);
            this.usernameLabel.gradientColor = SystemColors.ControlText;
            this.usernameLabel.Location = new System.Drawing.Point(4, 31);
            this.usernameLabel.Margin = new System.Windows.Forms.Padding(4);
            this.usernameLabel.Name = "usernameLabel";
            this.usernameLabel.Size = new System.Drawing.Size(116, 18);
            this.usernameLabel.TabIndex = 0;
            this.usernameLabel.TabStop = false;
            this.usernameLabel.text = "Username / Email";
            this.usernameLabel.textAlignment = ContentAlignment.MiddleLeft;
            this.usernameLabel.useGradient = false;
            this.passwordLabel.Anchor = AnchorStyles.Left;
            this.passwordLabel.antiAlias = false;
            this.passwordLabel.autoSize = true;
            this.passwordLabel.BackColor = Color.Transparent;
            this.passwordLabel.drawShadow = true;
            this.passwordLabel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.passwordLabel.ForeColor = Color.FromArgb(122, 124, 125);
            this.passwordLabel.gradientColor = SystemColors.ControlText;
            this.passwordLabel.Location = new System.Drawing.Point(4, 71);
            this.passwordLabel.Margin = new System.Windows.Forms.Padding(4);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(69, 18);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.TabStop = false;
            this.passwordLabel.text = "Password";
            this.passwordLabel.textAlignment = ContentAlignment.MiddleLeft;
            this.passwordLabel.useGradient = false;
            this.forgotPasswordLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.forgotPasswordLink.antiAlias = false;
            this.forgotPasswordLink.autoSize = true;
            this.forgotPasswordLink.BackColor = Color.Transparent;
            this.forgotPasswordLink.Cursor = Cursors.Hand;
            this.forgotPasswordLink.drawShadow = true;
            this.forgotPasswordLink.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            this.forgotPasswordLink.ForeColor = Color.FromArgb(146, 146, 146);
            this.forgotPasswordLink.gradientColor = SystemColors.ControlText;
            this.forgotPasswordLink.Location = new System.Drawing.Point(209, 103);
            this.forgotPasswordLink.Name = "forgotPasswordLink";
            this.forgotPasswordLink.Size = new System.Drawing.Size(137, 17);
            this.forgotPasswordLink.TabIndex = 5;
            this.forgotPasswordLink.TabStop = false;
            this.forgotPasswordLink.text = "Forgot your Password?";
            this.forgotPasswordLink.textAlignment = ContentAlignment.MiddleRight;
            this.forgotPasswordLink.useGradient = false;
            this.forgotPasswordLink.MouseClick += new MouseEventHandler(this.forgotPasswordLink_MouseClick);
            this.usernameValidArrow.Anchor = AnchorStyles.Left;
            this.usernameValidArrow.BackColor = Color.Transparent;
            this.usernameValidArrow.BackgroundImage = (Image) resources.GetObject("usernameValidArrow.BackgroundImage");
            this.usernameValidArrow.BackgroundImageLayout = ImageLayout.Center;
            this.usernameValidArrow.Location = new System.Drawing.Point(352, 34);
            this.usernameValidArrow.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.usernameValidArrow.Name = "usernameValidArrow";
            this.usernameValidArrow.Size = new System.Drawing.Size(17, 12);
            this.usernameValidArrow.TabIndex = 7;
            this.usernameValidArrow.TabStop = false;
            this.usernameValidArrow.Visible = false;
            this.passwordValidArrow.Anchor = AnchorStyles.Left;
            this.passwordValidArrow.BackColor = Color.Transparent;
            this.passwordValidArrow.BackgroundImage = (Image) resources.GetObject("passwordValidArrow.BackgroundImage");
            this.passwordValidArrow.BackgroundImageLayout = ImageLayout.Center;
            this.passwordValidArrow.Location = new System.Drawing.Point(352, 74);
            this.passwordValidArrow.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.passwordValidArrow.Name = "passwordValidArrow";
            this.passwordValidArrow.Size = new System.Drawing.Size(17, 12);
            this.passwordValidArrow.TabIndex = 8;
            this.passwordValidArrow.TabStop = false;
            this.passwordValidArrow.Visible = false;
            this.passwordTBContainer.Anchor = AnchorStyles.None;
            this.passwordTBContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.passwordTBContainer.BackColor = Color.Transparent;
            this.passwordTBContainer.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.passwordTBContainer.Location = new System.Drawing.Point(134, 63);
            this.passwordTBContainer.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.passwordTBContainer.Name = "passwordTBContainer";
            this.passwordTBContainer.Size = new System.Drawing.Size(212, 34);
            this.passwordTBContainer.TabIndex = 11;
            this.passwordTBContainer.enterKeyPressed += new EventHandler(this.passwordTBContainer_enterKeyPressed);
            this.errorLabel.Anchor = AnchorStyles.None;
            this.errorLabel.antiAlias = false;
            this.errorLabel.autoSize = true;
            this.errorLabel.BackColor = Color.Transparent;
            this.tableLayoutPanel1.SetColumnSpan(this.errorLabel, 3);
            this.errorLabel.drawShadow = true;
            this.errorLabel.ForeColor = Color.Red;
            this.errorLabel.gradientColor = SystemColors.ControlText;
            this.errorLabel.Location = new System.Drawing.Point(159, 3);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(60, 14);
            this.errorLabel.TabIndex = 12;
            this.errorLabel.TabStop = false;
            this.errorLabel.text = "error label";
            this.errorLabel.textAlignment = ContentAlignment.MiddleCenter;
            this.errorLabel.useGradient = false;
            this.errorLabel.Visible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel2);
            base.Name = "LoginPanel";
            base.Size = new System.Drawing.Size(508, 201);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Any exception while reading the stored username is swallowed, which leaves the
                // box as it was.
                this.usernameTBContainer.textBox.Text = Settings.GetSetting(Settings.SettingKey.LastUsername).value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Subscribers get this panel as sender and empty EventArgs; nothing happens when none are
        /// attached.
        /// </summary>
        protected void OnKeyPressSubmit()
        {
            if (this.KeyPressSubmit != null)
            {
                this.KeyPressSubmit(this, new EventArgs());
            }
        }

        public void ResetForm()
        {
            this.usernameTBContainer.textBox.Text = string.Empty;
            this.usernameValidArrow.Visible = false;
            this.passwordTBContainer.textBox.Text = string.Empty;
            this.passwordValidArrow.Visible = false;
            this.errorLabel.Visible = false;
        }

        private void forgotPasswordLink_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens a site page through Website, using the brand's partner id and the "forgotten"
            // key.
            Website.LaunchWebsiteAsync(Brand.partnerId, "forgotten");
        }

        private void usernameTBContainer_enterKeyPressed(object sender, EventArgs e)
        {
            this.OnKeyPressSubmit();
        }

        private void passwordTBContainer_enterKeyPressed(object sender, EventArgs e)
        {
            this.OnKeyPressSubmit();
        }

        public bool validate()
        {
            base.SuspendLayout();
            // Trimming writes back into the boxes, so the user sees the trimmed text and both
            // checks run on it.
            this.usernameTBContainer.textBox.Text = this.usernameTBContainer.textBox.Text.Trim();
            this.passwordTBContainer.textBox.Text = this.passwordTBContainer.textBox.Text.Trim();
            this.usernameValidArrow.Visible = false;
            this.passwordValidArrow.Visible = false;
            this.errorLabel.Visible = false;
            string errorString = "";
            bool err = false;
            if (!Valid.email(this.usernameTBContainer.textBox.Text))
            {
                err = true;
                errorString = L._("Please enter a valid email address");
                this.usernameValidArrow.Visible = true;
            }
            // For example, the password "ab" has length 2 and fails. If the email check already
            // failed, errorString is non-empty, so the combined message replaces it.
            if (this.passwordTBContainer.textBox.Text.Length < 3)
            {
                err = true;
                this.passwordValidArrow.Visible = true;
                if (!string.IsNullOrEmpty(errorString))
                {
                    errorString = L._("Please enter a valid email and password");
                }
                else
                {
                    errorString = L._("Please enter a password");
                }
            }
            this.errorLabel.text = errorString;
            // The label shows only when a check failed, so a passing form leaves it hidden.
            this.errorLabel.Visible = err;
            base.ResumeLayout();
            // Returns true only when neither check set err.
            return !err;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
