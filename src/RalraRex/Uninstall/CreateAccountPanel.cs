/*
 * A WinForms user control that collects a name, email and password, checks them locally and then
 * signs up through the request client on a background thread. The create button and the Enter key
 * in any of the three text boxes all lead to createAccountAsync. That method validates with
 * validateInput, disables the button, may show the spinner and starts createAccount on a worker
 * thread unless one is still alive. createAccount calls signup and stores the returned ids as
 * post-login settings. On success it raises AccountCreated from the worker; on failure it uses
 * Invoke to re-enable the button, show the error and raise AccountCreateFailed on the UI thread.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using RalraRex.Controls.SkinV2;
using RalraRex.Utilities;
using GetText;
using EvveLio.Request;
using EvveLio.Request.RequestObjects;
using SharedStack.Utilities;

#endregion

namespace RalraRex.Uninstall
{
    public class CreateAccountPanel : UserControl
    {
        public event EventHandler AccountCreated;
        public event EventHandler AccountCreateFailed;
        public event EventHandler ShowLoginRequest;
        public event EventHandler CreateAccountInitiated;

        /// <summary>
        /// When false, createAccountAsync leaves the spinner hidden. The failure path in
        /// createAccount still sets it hidden regardless.
        /// </summary>
        private bool _useBuiltInSpinner = true;
        public bool UseBuiltInSpinner
        {
            get { return _useBuiltInSpinner; }
            set { _useBuiltInSpinner = value; }
        }
        /// <summary>
        /// Holds the signup worker, so createAccountAsync can refuse a second request while the
        /// first is still alive.
        /// </summary>
        private Thread _createAccountThread;

        private IContainer components;
        private FastTableLayoutPanel fastTableLayoutPanel1;
        public TextBoxContainer usernameTBContainer;
        private ShadowLabel usernameLabel;
        private ShadowLabel passwordLabel;
        private ValidationArrow usernameValidArrow;
        private ValidationArrow passwordValidArrow;
        public TextBoxContainer passwordTBContainer;
        private ShadowLabel errorLabel;
        public TextBoxContainer nameTBContainer;
        private ValidationArrow nameValidArrow;
        private ShadowLabel nameLabel;
        private PictureBox spinner;
        private FastTableLayoutPanel tableLayoutPanel2;
        public RalraRex.Controls.SkinV2.Button createAccountButton;
        private FastTableLayoutPanel fastTableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        public ShadowLabel privacyPolicyLink;
        public ShadowLabel loginLink;

        public CreateAccountPanel() : this(false) { }

        /// <summary>
        /// When hideCreateButton is true the button is hidden, and submission then comes only from
        /// the Enter key or a caller invoking createAccountAsync.
        /// </summary>
        public CreateAccountPanel(bool hideCreateButton)
        {
            InitializeComponent();

            // Masks the password box, since the designer code does not set this.
            passwordTBContainer.textBox.UseSystemPasswordChar = true;
            initText();

            // Re-runs initText on each locale change, so the labels follow the current language.
            L.LocaleChanged += delegate { initText(); };

            Layout += CreateAccountPanel_Layout;
            createAccountButton.MouseClick += createAccountButton_MouseClick;

            // Focuses the name box when the control loads, because name is the first field.
            Load += delegate { nameTBContainer.textBox.Focus(); };

            #region privacyPolicyLink
            loginLink.MouseClick += loginLink_MouseClick;
            privacyPolicyLink.MouseClick += privacyPolicyLink_MouseClick;

            if (hideCreateButton)
            {
                //we need to hide the create button because in the login first scenario, the button is given freely
                //do not confuse users as showing this button makes them thnk they need to pay to get it
                createAccountButton.Visible = false;
            }
            #endregion

            // The && short-circuits, so affiliateConfig is read only when HasAffiliateConfig is
            // true. The link stays hidden otherwise, as set in the designer code.
            privacyPolicyLink.Visible = Affiliate.Conf.HasAffiliateConfig && Affiliate.Conf.affiliateConfig.show_policy_link;
        }

        #region Privacy Policy
        /// <summary>
        /// Only a left click opens the privacy policy page for the current brand's partner id.
        /// </summary>
        private void privacyPolicyLink_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Website.LaunchWebsite(Brands.Brand.partnerId, "privacy_policy");
            }
        }
        #endregion

        #region Go To Login Event

        private void loginLink_MouseClick(object sender, MouseEventArgs e)
        {
            OnShowLoginRequest();
        }

        /// <summary>
        /// Checks for subscribers, since raising an event with no handlers would throw a
        /// NullReferenceException.
        /// </summary>
        protected virtual void OnShowLoginRequest()
        {
            if (ShowLoginRequest != null)
                ShowLoginRequest(this, new EventArgs());
        }

        #endregion

        #region Input Events

        /// <summary>
        /// Enter in any of the three fields submits the form, the same as clicking the create
        /// button.
        /// </summary>
        private void nameTBContainer_enterKeyPressed(object sender, EventArgs e)
        {
            createAccountAsync();
        }
        private void usernameTBContainer_enterKeyPressed(object sender, EventArgs e)
        {
            createAccountAsync();
        }

        private void passwordTBContainer_enterKeyPressed(object sender, EventArgs e)
        {
            createAccountAsync();
        }

        private void createAccountButton_MouseClick(object sender, MouseEventArgs e)
        {
            createAccountAsync();
        }

        #endregion

        #region Main Form Layout
        /// <summary>
        /// Forwards each layout pass to the inner grid so its auto-sized rows are recomputed.
        /// </summary>
        private void CreateAccountPanel_Layout(object sender, LayoutEventArgs e)
        {
            fastTableLayoutPanel1.PerformLayout();
        }
        #endregion

        #region Language

        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the changes so the six text updates cause a single
        /// relayout.
        /// </summary>
        private void initText()
        {
            SuspendLayout();

            nameLabel.text = L._("Name");
            usernameLabel.text = L._("Email");
            passwordLabel.text = L._("Password");
            createAccountButton.text = L._("Create A Free Account");

            loginLink.text = L._("Already have an account?");
            privacyPolicyLink.text = L._("privacy policy");

            ResumeLayout();
        }

        #endregion

        #region Account Creation

        /// <summary>
        /// Returns true only if all three checks pass. Email and password are trimmed and written
        /// back to their boxes, but the name is not. For example, a name of "A" with password "  ab
        /// " gives password "ab" (length 2), so both the name and password arrows show under one
        /// shared message.
        /// </summary>
        private bool validateInput()
        {
            SuspendLayout();

            usernameTBContainer.textBox.Text = usernameTBContainer.textBox.Text.Trim();
            passwordTBContainer.textBox.Text = passwordTBContainer.textBox.Text.Trim();

            // Clears marks from an earlier attempt, so only fields failing this check are flagged.
            nameValidArrow.Visible = false;
            usernameValidArrow.Visible = false;
            passwordValidArrow.Visible = false;
            errorLabel.Visible = false;

            string errorMessage = "";

            bool isInvalid = false,
                isNameInvalid = false,
                isEmailInvalid = false,
                isPasswordInvalid = false;

            //Do not allow lesser than 2 character name as our server rejects it & we do not want to go through the internet connection
            if (nameTBContainer.textBox.Text.Length < 2)
            {
                isInvalid = true;
                isNameInvalid = true;
                nameValidArrow.Visible = true;
            }

            if (!Valid.email(usernameTBContainer.textBox.Text))
            {
                isInvalid = true;
                isEmailInvalid = true;
                usernameValidArrow.Visible = true;
            }

            if (passwordTBContainer.textBox.Text.Length < 3)
            {
                isInvalid = true;
                passwordValidArrow.Visible = true;
                isPasswordInvalid = true;
            }

            // One generic message covers every combination of failures; the arrows show which
            // fields are at fault.
            if (isNameInvalid || isEmailInvalid || isPasswordInvalid)
            {
                errorMessage = L._("Please enter your name, a valid email address, and password.");
            }

            errorLabel.text = errorMessage;
            // isInvalid is set in exactly the branches that set the three field flags, so the
            // label shows exactly when a message was set.
            errorLabel.Visible = isInvalid;

            ResumeLayout();
            return !isInvalid;
        }

        /// <summary>
        /// Clears the inputs and validation marks only; the button's Enabled state and the spinner
        /// are not touched.
        /// </summary>
        public void ResetForm()
        {
            nameTBContainer.textBox.Text = string.Empty;
            usernameTBContainer.textBox.Text = string.Empty;
            passwordTBContainer.textBox.Text = string.Empty;

            errorLabel.Visible = false;
            nameValidArrow.Visible = false;
            usernameValidArrow.Visible = false;
            passwordValidArrow.Visible = false;
        }

        protected virtual void OnAccountCreated()
        {
            if (AccountCreated != null)
                AccountCreated(this, new EventArgs());
        }

        /// <summary>
        /// Returns true only when a new worker thread was started. A validation failure raises
        /// AccountCreateFailed at once and starts no request.
        /// </summary>
        public bool createAccountAsync()
        {
            //if validation fails exit returning false
            if (!validateInput())
            {
                OnCreateAccountFailed();
                return false;
            }

            //if validation succeeds change the button state to indicate signup pending
            try
            {
                // The button is disabled before the alive check, so a refused second request
                // returns false with the button still disabled while the running worker finishes.
                createAccountButton.Enabled = false;
                if (_useBuiltInSpinner)
                    spinner.Visible = true;

                //if the create account thread is active, do not fire a new one
                if (_createAccountThread != null && _createAccountThread.IsAlive)
                    return false;

                //submit to the APIs to create account
                _createAccountThread = new Thread(createAccount);
                // A background thread does not keep the process alive if the window closes
                // mid-request.
                _createAccountThread.IsBackground = true;
                _createAccountThread.Start();
                OnCreateAccountInitiated();
                return true;
            }
            catch (Exception ex)
            {
                // Reached if creating or starting the thread throws. The button is re-enabled and
                // the failure event raised, mirroring the worker's own failure path.
                Logger.logException(ex, Logger.LogFile.debug);
                createAccountButton.Enabled = true;
                MessageBox.Show(L._("An error has occured, please try again"), L._("Login Error"));

                OnCreateAccountFailed();
                return false;
            }
        }

        protected virtual void OnCreateAccountFailed()
        {
            if (AccountCreateFailed != null)
                AccountCreateFailed(this, new EventArgs());
        }

        /// <summary>
        /// Runs on the worker thread. Every path either raises AccountCreated and returns, or sets
        /// a non-empty error message.
        /// </summary>
        private void createAccount()
        {
            string errorMessage = "";

            try
            {
                //get up the information for which the account is to be created with
                string computerName = SystemInformation.ComputerName;
                // Fallback id, the hash of an empty string. It is used when reading the hardware
                // id throws, since that exception is swallowed.
                string hostMachineId = EvveLio.Utilities.Hash.MD5("");

                //get the username (tolower since our userinfo is lower and a request with mixed case is failed)
                string username = usernameTBContainer.textBox.Text.ToLower();

                try
                {
                    hostMachineId = new Hardware().getUniqueID();
                }
                catch (Exception)
                {
                }

                // The client is disposed when the using block ends, after both signup and the
                // settings update.
                using (MPBClient mpb = new MPBClient())
                {
                    string affiliateCode = "";
                    string tIdCode = "";

                    // Without affiliate config both codes stay empty strings and are still passed
                    // to signup.
                    if (Affiliate.Conf.HasAffiliateConfig)
                    {
                        affiliateCode = Affiliate.Conf.affiliateConfig.hash;
                        tIdCode = Affiliate.Conf.affiliateConfig.tid;
                    }

                    AuthResponse authResp =
                        mpb.signup(nameTBContainer.textBox.Text,
                                   username,
                                   passwordTBContainer.textBox.Text,
                                   computerName,
                                   hostMachineId,
                                   Brands.Brand.partnerId,
                                   affiliateCode,
                                   tIdCode);

                    // Uses the user and device ids from the signup response; the lowered username
                    // is passed for two of the parameters.
                    RalraRex.V2.SetupUtils.updatePostLoginDefaultSettings(authResp.user_id,
                                                                                username,
                                                                                username,
                                                                                hostMachineId,
                                                                                computerName,
                                                                                authResp.device_id);
                }

                // Raised on the worker thread, so handlers that touch controls must marshal
                // themselves. The early return skips the reset below, leaving the button disabled
                // and the spinner as it was.
                OnAccountCreated();
                return;
            }
            catch (GridException gridex)
            {
                // The server's message is shown to the user as it is.
                errorMessage = gridex.Message;
            }
            catch (System.Net.WebException wex)
            {
                // The Net Exception was going occasionally when there was issue in internet connection
                if (wex.Status == System.Net.WebExceptionStatus.ConnectFailure ||
                    wex.Status == System.Net.WebExceptionStatus.UnknownError ||
                    wex.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                {
                    errorMessage =
                            "Please check your network connection and try again";
                }
                else
                {
                    errorMessage = "An error has occured while processing the request";
                }
            }
            catch (Exception)
            {
                errorMessage = "An error has occured while processing the request";
            }

            // Invoke blocks the worker until the UI thread runs the delegate. The inner catch
            // ignores errors from controls that may already be disposed.
            Invoke(new MethodInvoker(delegate
            {
                try
                {
                    spinner.Visible = false;
                    createAccountButton.Enabled = true;
                }
                catch (Exception) { }
            }));

            //to avoid dead lock in account login process
            try
            {
                // Every catch above sets a non-empty message, so this runs on any failure. The box
                // is owned by this control, and the failure event fires on the UI thread only
                // after the user closes it.
                if (!String.IsNullOrEmpty(errorMessage))
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        MessageBox.Show(
                            this,
                            errorMessage,
                            L._("Signup Error"),
                            MessageBoxButtons.OK);
                        OnCreateAccountFailed();
                    }));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Raised on the UI thread right after the worker starts, before the signup result is
        /// known.
        /// </summary>
        protected virtual void OnCreateAccountInitiated()
        {
            if (CreateAccountInitiated != null)
                CreateAccountInitiated(this, new EventArgs());
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's component container, which owns the three FastTableLayoutPanels,
        /// then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: an outer one-cell table holds a grid with labels in column 0, text
        /// boxes in column 1 and arrows in a fixed 32-pixel column 2. The error label spans row 0,
        /// and the spinner and the button-and-links table sit in row 4.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateAccountPanel));
            ButtonStyle buttonStyle1 = new ButtonStyle();
            fastTableLayoutPanel2 = new FastTableLayoutPanel(components);
            fastTableLayoutPanel1 = new FastTableLayoutPanel(components);
            usernameTBContainer = new TextBoxContainer();
            usernameLabel = new ShadowLabel();
            passwordLabel = new ShadowLabel();
            usernameValidArrow = new ValidationArrow();
            passwordValidArrow = new ValidationArrow();
            passwordTBContainer = new TextBoxContainer();
            errorLabel = new ShadowLabel();
            nameTBContainer = new TextBoxContainer();
            nameValidArrow = new ValidationArrow();
            nameLabel = new ShadowLabel();
            spinner = new PictureBox();
            tableLayoutPanel2 = new FastTableLayoutPanel(components);
            createAccountButton = new RalraRex.Controls.SkinV2.Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            privacyPolicyLink = new ShadowLabel();
            loginLink = new ShadowLabel();
            fastTableLayoutPanel2.SuspendLayout();
            fastTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)spinner).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // fastTableLayoutPanel2
            // 
            fastTableLayoutPanel2.AutoSize = true;
            fastTableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fastTableLayoutPanel2.ColumnCount = 1;
            fastTableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            fastTableLayoutPanel2.Controls.Add(fastTableLayoutPanel1, 0, 0);
            fastTableLayoutPanel2.Dock = DockStyle.Fill;
            fastTableLayoutPanel2.DrawLines = false;
            fastTableLayoutPanel2.Location = new Point(0, 0);
            fastTableLayoutPanel2.Name = "fastTableLayoutPanel2";
            fastTableLayoutPanel2.RowCount = 1;
            fastTableLayoutPanel2.RowStyles.Add(new RowStyle());
            fastTableLayoutPanel2.Size = new Size(443, 181);
            fastTableLayoutPanel2.TabIndex = 7;
            // 
            // fastTableLayoutPanel1
            // 
            fastTableLayoutPanel1.Anchor = AnchorStyles.None;
            fastTableLayoutPanel1.AutoSize = true;
            fastTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fastTableLayoutPanel1.ColumnCount = 3;
            fastTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            fastTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            fastTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            fastTableLayoutPanel1.Controls.Add(usernameTBContainer, 1, 2);
            fastTableLayoutPanel1.Controls.Add(usernameLabel, 0, 2);
            fastTableLayoutPanel1.Controls.Add(passwordLabel, 0, 3);
            fastTableLayoutPanel1.Controls.Add(usernameValidArrow, 2, 2);
            fastTableLayoutPanel1.Controls.Add(passwordValidArrow, 2, 3);
            fastTableLayoutPanel1.Controls.Add(passwordTBContainer, 1, 3);
            fastTableLayoutPanel1.Controls.Add(errorLabel, 0, 0);
            fastTableLayoutPanel1.Controls.Add(nameTBContainer, 1, 1);
            fastTableLayoutPanel1.Controls.Add(nameValidArrow, 2, 1);
            fastTableLayoutPanel1.Controls.Add(nameLabel, 0, 1);
            fastTableLayoutPanel1.Controls.Add(spinner, 0, 4);
            fastTableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 4);
            fastTableLayoutPanel1.DrawLines = false;
            fastTableLayoutPanel1.Location = new Point(0, 0);
            fastTableLayoutPanel1.Margin = new Padding(0);
            fastTableLayoutPanel1.Name = "fastTableLayoutPanel1";
            fastTableLayoutPanel1.RowCount = 5;
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle());
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle());
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle());
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle());
            fastTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            fastTableLayoutPanel1.Size = new Size(443, 184);
            fastTableLayoutPanel1.TabIndex = 6;
            // 
            // usernameTBContainer
            // 
            usernameTBContainer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            usernameTBContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            usernameTBContainer.BackColor = Color.Transparent;
            usernameTBContainer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            usernameTBContainer.Location = new Point(87, 63);
            usernameTBContainer.Margin = new Padding(10, 3, 3, 3);
            usernameTBContainer.Name = "usernameTBContainer";
            usernameTBContainer.Size = new Size(321, 34);
            usernameTBContainer.TabIndex = 2;
            usernameTBContainer.enterKeyPressed += usernameTBContainer_enterKeyPressed;
            // 
            // usernameLabel
            // 
            usernameLabel.Anchor = AnchorStyles.Left;
            usernameLabel.antiAlias = true;
            usernameLabel.autoSize = true;
            usernameLabel.BackColor = Color.Transparent;
            usernameLabel.drawShadow = true;
            usernameLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            usernameLabel.ForeColor = Color.FromArgb(122, 124, 125);
            usernameLabel.gradientColor = SystemColors.ControlText;
            usernameLabel.Location = new Point(4, 71);
            usernameLabel.Margin = new Padding(4, 4, 4, 4);
            usernameLabel.Name = "usernameLabel";
            usernameLabel.scaledTextBoundary = new Size(0, 0);
            usernameLabel.scaleText = false;
            usernameLabel.scaleTextMaxSize = 0F;
            usernameLabel.scaleTextMinSize = 0F;
            usernameLabel.Size = new Size(43, 18);
            usernameLabel.TabIndex = 0;
            usernameLabel.TabStop = false;
            usernameLabel.text = "Email";
            usernameLabel.textAlignment = ContentAlignment.MiddleLeft;
            usernameLabel.useGradient = false;
            // 
            // passwordLabel
            // 
            passwordLabel.Anchor = AnchorStyles.Left;
            passwordLabel.antiAlias = true;
            passwordLabel.autoSize = true;
            passwordLabel.BackColor = Color.Transparent;
            passwordLabel.drawShadow = true;
            passwordLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            passwordLabel.ForeColor = Color.FromArgb(122, 124, 125);
            passwordLabel.gradientColor = SystemColors.ControlText;
            passwordLabel.Location = new Point(4, 111);
            passwordLabel.Margin = new Padding(4, 4, 4, 4);
            passwordLabel.Name = "passwordLabel";
            passwordLabel.scaledTextBoundary = new Size(0, 0);
            passwordLabel.scaleText = false;
            passwordLabel.scaleTextMaxSize = 0F;
            passwordLabel.scaleTextMinSize = 0F;
            passwordLabel.Size = new Size(69, 18);
            passwordLabel.TabIndex = 1;
            passwordLabel.TabStop = false;
            passwordLabel.text = "Password";
            passwordLabel.textAlignment = ContentAlignment.MiddleLeft;
            passwordLabel.useGradient = false;
            // 
            // usernameValidArrow
            // 
            usernameValidArrow.Anchor = AnchorStyles.Left;
            usernameValidArrow.BackColor = Color.Transparent;
            usernameValidArrow.BackgroundImage = (Image)resources.GetObject("usernameValidArrow.BackgroundImage");
            usernameValidArrow.BackgroundImageLayout = ImageLayout.Center;
            usernameValidArrow.Location = new Point(414, 74);
            usernameValidArrow.Margin = new Padding(3, 3, 0, 3);
            usernameValidArrow.Name = "usernameValidArrow";
            usernameValidArrow.Size = new Size(17, 12);
            usernameValidArrow.TabIndex = 7;
            usernameValidArrow.TabStop = false;
            usernameValidArrow.Visible = false;
            // 
            // passwordValidArrow
            // 
            passwordValidArrow.Anchor = AnchorStyles.Left;
            passwordValidArrow.BackColor = Color.Transparent;
            passwordValidArrow.BackgroundImage = (Image)resources.GetObject("passwordValidArrow.BackgroundImage");
            passwordValidArrow.BackgroundImageLayout = ImageLayout.Center;
            passwordValidArrow.Location = new Point(414, 114);
            passwordValidArrow.Margin = new Padding(3, 3, 0, 3);
            passwordValidArrow.Name = "passwordValidArrow";
            passwordValidArrow.Size = new Size(17, 12);
            passwordValidArrow.TabIndex = 8;
            passwordValidArrow.TabStop = false;
            passwordValidArrow.Visible = false;
            // 
            // passwordTBContainer
            // 
            passwordTBContainer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            passwordTBContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            passwordTBContainer.BackColor = Color.Transparent;
            passwordTBContainer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            passwordTBContainer.Location = new Point(87, 103);
            passwordTBContainer.Margin = new Padding(10, 3, 3, 3);
            passwordTBContainer.Name = "passwordTBContainer";
            passwordTBContainer.Size = new Size(321, 34);
            passwordTBContainer.TabIndex = 3;
            passwordTBContainer.enterKeyPressed += passwordTBContainer_enterKeyPressed;
            // 
            // errorLabel
            // 
            errorLabel.Anchor = AnchorStyles.None;
            errorLabel.antiAlias = false;
            errorLabel.autoSize = true;
            errorLabel.BackColor = Color.Transparent;
            fastTableLayoutPanel1.SetColumnSpan(errorLabel, 3);
            errorLabel.drawShadow = true;
            errorLabel.ForeColor = Color.Red;
            errorLabel.gradientColor = SystemColors.ControlText;
            errorLabel.Location = new Point(191, 3);
            errorLabel.Name = "errorLabel";
            errorLabel.scaledTextBoundary = new Size(0, 0);
            errorLabel.scaleText = false;
            errorLabel.scaleTextMaxSize = 0F;
            errorLabel.scaleTextMinSize = 0F;
            errorLabel.Size = new Size(60, 15);
            errorLabel.TabIndex = 12;
            errorLabel.TabStop = false;
            errorLabel.text = "error label";
            errorLabel.textAlignment = ContentAlignment.MiddleCenter;
            errorLabel.useGradient = false;
            errorLabel.Visible = false;
            // 
            // nameTBContainer
            // 
            nameTBContainer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            nameTBContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            nameTBContainer.BackColor = Color.Transparent;
            nameTBContainer.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nameTBContainer.Location = new Point(87, 23);
            nameTBContainer.Margin = new Padding(10, 3, 3, 3);
            nameTBContainer.Name = "nameTBContainer";
            nameTBContainer.Size = new Size(321, 34);
            nameTBContainer.TabIndex = 1;
            nameTBContainer.enterKeyPressed += nameTBContainer_enterKeyPressed;
            // 
            // nameValidArrow
            // 
            nameValidArrow.Anchor = AnchorStyles.Left;
            nameValidArrow.BackColor = Color.Transparent;
            nameValidArrow.BackgroundImage = (Image)resources.GetObject("nameValidArrow.BackgroundImage");
            nameValidArrow.BackgroundImageLayout = ImageLayout.Center;
            nameValidArrow.Location = new Point(414, 34);
            nameValidArrow.Margin = new Padding(3, 3, 0, 3);
            nameValidArrow.Name = "nameValidArrow";
            nameValidArrow.Size = new Size(17, 12);
            nameValidArrow.TabIndex = 14;
            nameValidArrow.TabStop = false;
            nameValidArrow.Visible = false;
            // 
            // nameLabel
            // 
            nameLabel.Anchor = AnchorStyles.Left;
            nameLabel.antiAlias = true;
            nameLabel.autoSize = true;
            nameLabel.BackColor = Color.Transparent;
            nameLabel.drawShadow = true;
            nameLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            nameLabel.ForeColor = Color.FromArgb(122, 124, 125);
            nameLabel.gradientColor = SystemColors.ControlText;
            nameLabel.Location = new Point(4, 31);
            nameLabel.Margin = new Padding(4, 4, 4, 4);
            nameLabel.Name = "nameLabel";
            nameLabel.scaledTextBoundary = new Size(0, 0);
            nameLabel.scaleText = false;
            nameLabel.scaleTextMaxSize = 0F;
            nameLabel.scaleTextMinSize = 0F;
            nameLabel.Size = new Size(46, 18);
            nameLabel.TabIndex = 15;
            nameLabel.TabStop = false;
            nameLabel.text = "Name";
            nameLabel.textAlignment = ContentAlignment.MiddleLeft;
            nameLabel.useGradient = false;
            // 
            // spinner
            // 
            spinner.Anchor = AnchorStyles.Right;
            spinner.Image = RalraRex.Properties.Resources.loader;
            spinner.Location = new Point(58, 157);
            spinner.Margin = new Padding(3, 10, 3, 3);
            spinner.Name = "spinner";
            spinner.Size = new Size(16, 16);
            spinner.SizeMode = PictureBoxSizeMode.AutoSize;
            spinner.TabIndex = 16;
            spinner.TabStop = false;
            spinner.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(createAccountButton, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel1, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.DrawLines = false;
            tableLayoutPanel2.Location = new Point(77, 150);
            tableLayoutPanel2.Margin = new Padding(0, 10, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(334, 34);
            tableLayoutPanel2.TabIndex = 17;
            // 
            // createAccountButton
            // 
            createAccountButton.Anchor = AnchorStyles.Left;
            createAccountButton.autoWidth = true;
            createAccountButton.BackColor = Color.Transparent;
            createAccountButton.buttonStyle = buttonStyle1;
            createAccountButton.Font = new Font("Microsoft Sans Serif", 9.5F, FontStyle.Regular, GraphicsUnit.Point, 0);
            createAccountButton.ForeColor = Color.FromArgb(42, 42, 42);
            createAccountButton.hoverIcon = null;
            createAccountButton.icon = null;
            createAccountButton.iconLeftPadding = 3;
            createAccountButton.leftAlignIcon = true;
            createAccountButton.Location = new Point(10, 1);
            createAccountButton.Margin = new Padding(10, 0, 3, 3);
            createAccountButton.Name = "createAccountButton";
            createAccountButton.predifinedButtonStyle = ButtonStyleFactory.ButtonStyles.Green;
            createAccountButton.radius = 3F;
            createAccountButton.showBackground = true;
            createAccountButton.showIconSeperator = false;
            createAccountButton.Size = new Size(152, 28);
            createAccountButton.TabIndex = 4;
            createAccountButton.text = "Create A Free Account";
            createAccountButton.textAlignment = StringAlignment.Center;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Right;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Controls.Add(privacyPolicyLink, 0, 1);
            tableLayoutPanel1.Controls.Add(loginLink, 0, 0);
            tableLayoutPanel1.Location = new Point(182, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(152, 34);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // privacyPolicyLink
            // 
            privacyPolicyLink.Anchor = AnchorStyles.Right;
            privacyPolicyLink.antiAlias = false;
            privacyPolicyLink.autoSize = true;
            privacyPolicyLink.BackColor = Color.Transparent;
            privacyPolicyLink.Cursor = Cursors.Hand;
            privacyPolicyLink.drawShadow = false;
            privacyPolicyLink.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            privacyPolicyLink.ForeColor = Color.FromArgb(146, 146, 146);
            privacyPolicyLink.gradientColor = SystemColors.ControlText;
            privacyPolicyLink.Location = new Point(81, 18);
            privacyPolicyLink.Margin = new Padding(0);
            privacyPolicyLink.Name = "privacyPolicyLink";
            privacyPolicyLink.scaledTextBoundary = new Size(0, 0);
            privacyPolicyLink.scaleText = false;
            privacyPolicyLink.scaleTextMaxSize = 0F;
            privacyPolicyLink.scaleTextMinSize = 0F;
            privacyPolicyLink.Size = new Size(71, 14);
            privacyPolicyLink.TabIndex = 8;
            privacyPolicyLink.TabStop = false;
            privacyPolicyLink.text = "privacy policy";
            privacyPolicyLink.textAlignment = ContentAlignment.MiddleRight;
            privacyPolicyLink.useGradient = false;
            privacyPolicyLink.Visible = false;
            // 
            // loginLink
            // 
            loginLink.Anchor = AnchorStyles.Right;
            loginLink.antiAlias = false;
            loginLink.autoSize = true;
            loginLink.BackColor = Color.Transparent;
            loginLink.Cursor = Cursors.Hand;
            loginLink.drawShadow = true;
            loginLink.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            loginLink.ForeColor = Color.FromArgb(146, 146, 146);
            loginLink.gradientColor = SystemColors.ControlText;
            loginLink.Location = new Point(0, 0);
            loginLink.Margin = new Padding(0);
            loginLink.Name = "loginLink";
            loginLink.scaledTextBoundary = new Size(0, 0);
            loginLink.scaleText = false;
            loginLink.scaleTextMaxSize = 0F;
            loginLink.scaleTextMinSize = 0F;
            loginLink.Size = new Size(152, 17);
            loginLink.TabIndex = 7;
            loginLink.TabStop = false;
            loginLink.text = "Already have an account?";
            loginLink.textAlignment = ContentAlignment.MiddleRight;
            loginLink.useGradient = false;
            // 
            // CreateAccountPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = Color.Transparent;
            Controls.Add(fastTableLayoutPanel2);
            Name = "CreateAccountPanel";
            Size = new Size(443, 181);
            fastTableLayoutPanel2.ResumeLayout(false);
            fastTableLayoutPanel2.PerformLayout();
            fastTableLayoutPanel1.ResumeLayout(false);
            fastTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)spinner).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
