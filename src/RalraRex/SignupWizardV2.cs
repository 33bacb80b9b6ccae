/*
 * Runs the backup client's first-run wizard as one form that swaps panels by view: login, two
 * kinds of account creation chosen by affiliate configuration, backup selection, and configuration
 * progress. Login runs on a background thread and hands its results back with Invoke, while
 * setView, setStatus and configureAsync move themselves onto the UI thread, so any thread may call
 * them. The account panels raise events that move the wizard forward. Finishing setup calls
 * SetupUtils.configureAsync, and its completion callback starts the main application and closes
 * the form. The complete flag must be true before that close, because closing while it is false
 * asks the user and restarts the application.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using RalraRex.Controls;
using RalraRex.Utilities;
using RalraRex.Brands;
using RalraRex.V2;
using GetText;
using SharedStack.GlobalSettings;
using RalraRex.Controls.SkinV2;

#endregion

namespace RalraRex
{
	public partial class SignupWizardV2 : Form
	{
		#region Variables

        /// <summary>
        /// Selects which panels the wizard shows. setView is the only place that switches and
        /// stores it, and nextButton_MouseClick branches on it.
        /// </summary>
        enum VIEWS
        {
            LOGIN,
            SETUP,
            CONFIG,
            PPI_SIGNUP,
            SIGNUP
        }

        /// <summary>
        /// Starts at LOGIN. setInitialView may replace it before initText first applies it through
        /// setView.
        /// </summary>
        VIEWS view = VIEWS.LOGIN;
        /// <summary>
        /// Holds only the login worker, so loginAsync can ignore clicks while that thread is still
        /// alive.
        /// </summary>
        Thread asyncThread = null;
		/// <summary>
		/// Set from the constructor argument. It picks SIGNUP at start when no affiliate
		/// configuration exists, and it is passed on to SetupUtils.startApplication.
		/// </summary>
		private Boolean fromPopup = false;
		/// <summary>
		/// Set only by configureComplete. While it is false, OnClosing asks for confirmation and
		/// restarts the application.
		/// </summary>
		private Boolean complete = false;
        private System.Windows.Forms.Timer _focusTimer;

		#endregion

		#region DLL Imports

		[DllImport("user32.dll")]
		private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		private static extern int SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern int SetActiveWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		#endregion

		#region Constructors

		public SignupWizardV2(Boolean fromPopup)
		{
			// Must be assigned before setInitialView, which reads it.
			this.fromPopup = fromPopup;
			InitializeComponent();
            // Chooses the view before initText runs, because initText ends with setView(view) and
            // so displays whatever is chosen here.
            setInitialView();
			Activate();
			initText();
			header1.logoBox.Image = Brand.appLogo;
            leftLogoBox.BackgroundImage = Brand.signupWizLeftLogo;
			Icon = Brand.appIcon;

			nextButton.buttonStyle = Brand.nextButtonStyle;
			nextButton.ForeColor = Brand.nextButtonForeColor;
            loginPanel1.KeyPressSubmit += new EventHandler(loginPanel1_KeyPressSubmit);
            loginPanel1.Focus();
            loginPanel1.usernameTBContainer.textBox.Focus();
            ppiCreateAccountPanel1.AccountCreated += new EventHandler(ppiCreateAccountPanel1_AccountCreated);
            ppiCreateAccountPanel1.ShowLoginRequest += new EventHandler(ppiCreateAccountPanel1_ShowLoginRequest);
            createAccountPanel1.CreateAccountInitiated += new EventHandler(createAccountPanel1_CreateAccountInitiated);
            createAccountPanel1.AccountCreated += new EventHandler(createAccountPanel1_AccountCreated);
            // Account creation is driven by the wizard's Next button through signupAsync, so the
            // panel's own button is hidden.
            createAccountPanel1.createAccountButton.Visible = false;
            createAccountPanel1.ShowLoginRequest += new EventHandler(createAccountPanel1_ShowLoginRequest);
            createAccountPanel1.AccountCreateFailed += new EventHandler(createAccountPanel1_AccountCreateFailed);

            // Fires once, five seconds after Load, and stops itself inside the tick. It looks up
            // the wizard window by its branded title, tries a second title when FindWindow returns
            // zero, and activates whichever window it finds.
            _focusTimer = new System.Windows.Forms.Timer();
            _focusTimer.Interval = 5000;
            _focusTimer.Tick += (s, e) =>
            {
                try
                {
                    String title = String.Format("{0} Setup Wizard", Brand.appName);
                    IntPtr winH = FindWindow(null, title);
                    if (winH == IntPtr.Zero)
                        winH = FindWindow(null, "Signup Wizard.exe");
                    if (winH != IntPtr.Zero)
                    {
                        SetActiveWindow(winH);
                    }
                }
                catch (Exception ex)
                {
                }
                _focusTimer.Stop();
            };
            Load += (s, e) => { _focusTimer.Start(); };
            // Reapplies all localized text when the language changes. Because initText also calls
            // setView on the current view, the header captions follow the new language too.
            GetText.L.LocaleChanged += (s, e) => { initText(); };
            Load += (s, e) => { _focusTimer.Start(); };
        }

        /// <summary>
        /// An affiliate configuration takes priority over fromPopup: branded_create_account true
        /// gives SIGNUP, and false gives PPI_SIGNUP. Without such a configuration, fromPopup true
        /// gives SIGNUP, and false leaves the default LOGIN.
        /// </summary>
        private void setInitialView()
        {
            if (Affiliate.Conf.HasAffiliateConfig)
            {
                if (Affiliate.Conf.affiliateConfig.branded_create_account)
                {
                    view = VIEWS.SIGNUP;
                }
                else
                {
                    view = VIEWS.PPI_SIGNUP;
                }
            }
            else if (this.fromPopup)
            {
                view = VIEWS.SIGNUP;
            }
         }

        /// <summary>
        /// Reached from the create-account links. It makes the same affiliate choice as
        /// setInitialView, but without affiliate configuration it always opens SIGNUP, whatever
        /// fromPopup is.
        /// </summary>
        private void setCreateAccountView()
        {
            if (Affiliate.Conf.HasAffiliateConfig)
            {
                if (Affiliate.Conf.affiliateConfig.branded_create_account)
                {
                    setView(VIEWS.SIGNUP);
                }
                else
                {
                    setView(VIEWS.PPI_SIGNUP);
                }
            }
            else
            {
                setView(VIEWS.SIGNUP);
            }
        }

        void ppiCreateAccountPanel1_ShowLoginRequest(object sender, EventArgs e)
        {
            setView(VIEWS.LOGIN);
        }

        /// <summary>
        /// Creating a PPI account skips backup selection and goes straight to configuring.
        /// configureAsync marshals itself, so this event may arrive on any thread.
        /// </summary>
        void ppiCreateAccountPanel1_AccountCreated(object sender, EventArgs e)
        {
            configureAsync();
        }

		#endregion

		#region Private Methods

		/// <summary>
		/// Sets every fixed localized string, then calls setView(view) so the view-specific header
		/// captions are rebuilt in the current language.
		/// </summary>
		private void initText()
		{
			this.Text = L._("{0} Setup Wizard", Brand.appName);
			header1.titleLabel.text = L._("{0} Setup Wizard", Brand.appName);
			noAccountLabel.text = L._("Don't have an account?");
			createAccountLabel.text = L._("Click here to create one today");
			nextButton.text = L._("Next");
			setView(view);
			Invalidate();
		}

        void loginPanel1_KeyPressSubmit(object sender, EventArgs e)
        {
            // Builds a single left click so that submitting from the login panel takes the same
            // validation and threading path as pressing Next.
            nextButton_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// Reverses CreateAccountInitiated: it re-enables Next and hides the spinner while keeping
        /// the last caption.
        /// </summary>
        void createAccountPanel1_AccountCreateFailed(object sender, EventArgs e)
        {
            nextButton.Enabled = true;
            setStatus(false);
        }

        void createAccountPanel1_AccountCreated(object sender, EventArgs e)
        {
            // A newly created account goes on to backup selection, and the SETUP view re-enables
            // Next.
            setView(VIEWS.SETUP);
            setStatus(false);
        }

        void createAccountPanel1_ShowLoginRequest(object sender, EventArgs e)
        {
            setView(VIEWS.LOGIN);
        }

        void createAccountPanel1_CreateAccountInitiated(object sender, EventArgs e)
        {
            // Next stays disabled while the panel's request runs, until AccountCreated or
            // AccountCreateFailed arrives.
            nextButton.Enabled = false;
            setStatus(true, L._("Creating your {0} account", Brand.appName));
        }

        #endregion

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.Style |= 0x00000002;
				return cp;
			}
		}

		/// <summary>
		/// Acts on the current view. CONFIG and PPI_SIGNUP have no case and do nothing. Next is
		/// disabled before each asynchronous step so that a repeated click cannot start a second
		/// request.
		/// </summary>
		private void nextButton_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				this.TopMost = false;
			}
			catch (Exception ex)
			{
			}
			switch (view)
			{
				case VIEWS.LOGIN:
					// If validation fails, Next stays enabled so the user can correct the fields.
					// LoginPanel.validate decides what counts as valid.
					if (loginPanel1.validate())
					{
						nextButton.Enabled = false;
						loginAsync();
					}
					break;
				case VIEWS.SETUP:
					nextButton.Enabled = false;
					configureAsync();
					break;
				case VIEWS.SIGNUP:
                    nextButton.Enabled = false;
                    signupAsync();
					break;
			}
		}

        /// <summary>
        /// Starts login on a fresh thread. If the previous login thread is still alive, the request
        /// is dropped.
        /// </summary>
        private void loginAsync()
        {
            try
            {
                if (asyncThread != null && asyncThread.IsAlive)
                    return;
                asyncThread = new Thread(login);
                asyncThread.Start();
            }
            catch (Exception ex)
            {
            }
        }

		/// <summary>
		/// Runs on asyncThread, never on the UI thread, so every control change goes through
		/// Invoke. Before contacting the server it clears the stored backup account id and deletes
		/// api.cred and api.ts under config, so the previous account's values do not survive a
		/// failed login.
		/// </summary>
		private void login()
		{
			setStatus(true, L._("Contacting {0} servers...", Brand.appName));
            SharedStack.GlobalSettings.Settings.SetValue(SharedStack.GlobalSettings.Settings.SettingKey.backup_account_guid, "");

            try
            {
                if (System.IO.File.Exists(SystemInfo.getAppPath() + @"\config\api.cred"))
                    System.IO.File.Delete(SystemInfo.getAppPath() + @"\config\api.cred");
                if (System.IO.File.Exists(SystemInfo.getAppPath() + @"\config\api.ts"))
                    System.IO.File.Delete(SystemInfo.getAppPath() + @"\config\api.ts");
            }
            catch (Exception ex) { }

            String hostName = SystemInformation.ComputerName;
            // Keeps this fixed hash value as the machine id when the hardware lookup throws, so
            // login always sends something.
            String machineGuid = EvveLio.Utilities.Hash.MD5("");
			try
			{
                machineGuid = new Hardware().getUniqueID();
            } catch(Exception re){}
			using (MPBClient client = new MPBClient())
			{
                String errorMessage = "";
				try
				{
					// The server receives the username lowercased and trimmed, and an MD5 hash of
					// the UTF-8 password instead of its text.
					EvveLio.Request.RequestObjects.AuthResponse authResponse = client.login(loginPanel1.usernameTBContainer.textBox.Text.ToLower().Trim(), EvveLio.Utilities.Hash.MD5(loginPanel1.passwordTBContainer.textBox.Text, System.Text.Encoding.UTF8), hostName, machineGuid, Brand.partnerId);
                    DateTime utcTime = DateTime.UtcNow;
                    Boolean requiresTimeUpdate = false;
                    // The difference is positive when the server is ahead. For example, a server
                    // time of 12:20 UTC against a local 12:00 UTC gives +20 minutes, which is over
                    // the limit, so the user is asked. A difference of exactly 15 minutes does not
                    // count, because the test is strictly greater.
                    TimeSpan timeDiff = authResponse.datetime.ToUniversalTime() - utcTime;
                    if (Math.Abs(timeDiff.TotalMinutes) > 15)
                    {
                        requiresTimeUpdate = true;
                    }

                    // Gets the username as typed, not the lowercased and trimmed form sent to
                    // login, in both username arguments.
                    SetupUtils.updatePostLoginDefaultSettings(authResponse.user_id,
                                                              loginPanel1.usernameTBContainer.textBox.Text,
                                                              loginPanel1.usernameTBContainer.textBox.Text,
                                                              machineGuid, hostName, authResponse.device_id);

                    // Sending this debug event is best-effort. Its failure is swallowed so that it
                    // cannot turn a successful login into an error message.
                    try
                    {
                        List<EvveLio.Request.RequestObjects.DeviceDebugListItem> debugList = new List<EvveLio.Request.RequestObjects.DeviceDebugListItem>();
                        debugList.Add(new EvveLio.Request.RequestObjects.DeviceDebugListItem("wiz_logged_in", DateTime.UtcNow, ""));
                        client.sendDeviceDebug(debugList);
                    }
                    catch (Exception ex) { }

                    // Switches to SETUP and re-enables Next on the UI thread before any clock
                    // prompt, so the prompt appears over the backup selection view.
                    Invoke((MethodInvoker)delegate()
                    {
                        setView(VIEWS.SETUP);
                        nextButton.Enabled = true;
                        if (requiresTimeUpdate)
                        {
                            DialogResult dialogRes = MessageBox.Show(L._("We have detected that your system time is incorrect.") + Environment.NewLine + L._("In order to use our service we require your system time to be correct.") + Environment.NewLine + L._("Would you like us to fix this for you?"), L._("Incorrect System Time"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dialogRes == DialogResult.Yes)
                            {
                                // Shifts the local clock by the same span as the server offset.
                                // With the +20 minute example, the local time moves 20 minutes
                                // forward.
                                EvveLio.Utilities.SystemTime.SetSystemTime(DateTime.Now.Add(timeDiff));
                            }
                        }
                    });
				}
				catch (EvveLio.Request.GridException gridException)
				{
					Logger.logException(gridException, Logger.LogFile.APPLICATION);
                    errorMessage = gridException.GridError.message;
				}
                catch (Exception ex)
                {
                    Logger.logException(ex, Logger.LogFile.APPLICATION);
                    errorMessage = L._("An error has occured, please check your login details");
                }

                // errorMessage is empty after a successful login, so the message box and the
                // re-enabled Next appear only after a caught exception.
                if (!String.IsNullOrEmpty(errorMessage))
                {
                    Invoke((MethodInvoker)delegate()
                    {
                        MessageBox.Show(this, errorMessage, L._("Login error"), MessageBoxButtons.OK);
                        nextButton.Enabled = true;
                    });
                }
			// Runs after both success and failure to hide the spinner, keeping the caption.
			setStatus(false);
			}
		}
        /// <summary>
        /// Calls itself again through Invoke when used off the UI thread. It then switches to
        /// CONFIG, forces a relayout, and hands the backup choices to SetupUtils.configureAsync,
        /// with configureProgress and configureComplete as callbacks.
        /// </summary>
        private void configureAsync()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke((MethodInvoker)delegate()
                    {
                        configureAsync();
                    });
                }
                catch (Exception ex) { }
                return;
            }

            setView(VIEWS.CONFIG);
            nextButton.Enabled = false;

            header1.PerformLayout();
            footerTable.PerformLayout();
            this.Invalidate();

            // Selection mode, whether manual selection was clicked, and when it was closed all
            // come from the backup selection panel as it stands now.
            SetupUtils.configureAsync(configureProgress, configureComplete, backupSelectionPanel1.getSelectionMode(), backupSelectionPanel1.clickedManualSelection, true, backupSelectionPanel1.closedManualSelectionTime, true);
        }

		private void configureProgress(string description, float percent)
		{
			// Passes each progress report straight through. configureComplete uses 1f to show the
			// end of the run.
			progressPanel.setProgress(description, percent);
		}

		private void configureComplete()
		{
			// Must be set before Close, so OnClosing skips the incomplete-setup prompt and the
			// restart.
			complete = true;
			progressPanel.setProgress(L._("Starting application..."), 1f);
			SetupUtils.startApplication(true, fromPopup, false);
            try
            {
                // Close goes through Invoke, which also works if SetupUtils calls back from a
                // worker thread. A failure here is swallowed after the application has already
                // started.
                this.Invoke((MethodInvoker)delegate()
                {
                    this.Close();
                });
            }
            catch (Exception ex) { }
		}

        private void signupAsync()
        {
            // The status line is shown only when createAccountAsync reports that it started.
            if (createAccountPanel1.createAccountAsync())
            {
                setStatus(true, L._("Creating your {0} account", Brand.appName));
            } 
        }
		/// <summary>
		/// Only an unfinished wizard prompts. No or Cancel cancels the close. Yes starts the main
		/// executable with the frompopup argument and ends the process immediately, so that path
		/// never reaches base.OnClosing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
            try
            {
                if (!complete)
                {
                    DialogResult result = MessageBox.Show(L._("The setup wizard is not complete, are you sure you want to exit?"), L._("Setup Incomplete"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                    if (result != DialogResult.Yes)
                        e.Cancel = true;
                    else
                    {
                        System.Diagnostics.Process.Start(System.IO.Path.Combine(SystemInfo.getAppPath(), Brand.appExecutableName + ".exe"), "frompopup");
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
            }
			base.OnClosing(e);
		}

		/// <summary>
		/// Keeps the current caption and changes only visibility.
		/// </summary>
		private void setStatus(Boolean visible)
		{
			setStatus(visible, statusLabel.text);
		}

		/// <summary>
		/// The label and spinner always change visibility together, and always on the UI thread.
		/// </summary>
		private void setStatus(Boolean visible, String caption)
		{
			if (InvokeRequired)
			{
				this.Invoke(new MethodInvoker(delegate() { setStatus(visible, caption); }));
				return;
			}
			statusLabel.text = caption;
			statusLabel.Visible = spinner.Visible = visible;
		}

        /// <summary>
        /// Shows one content panel per view and sets the header, footer links, Next and the control
        /// box to match. It moves to the UI thread first, and stores the view only after the
        /// switch, so initText can reapply it later.
        /// </summary>
        private void setView(VIEWS view)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        setView(view);
                    }));
                    return;
                }catch(Exception ex){}
            }
            // Layout is suspended while many visibilities change. Afterward it is resumed and
            // several containers are laid out again.
            this.SuspendLayout();
            switch (view)
			{
				case VIEWS.LOGIN:
					header1.titleLabel.text = L._("{0} Setup Wizard", Brand.appName);
					header1.captionLabel.text = L._("Please enter your login details that you used to register");
					header1.logoBox.Visible = true;
                    createAccountLabel.Visible = true;
                    noAccountLabel.Visible = true;
                    leftLogoBox.Visible = false;
                    loginPanel1.Visible = true;
                    backupSelectionPanel1.Visible = false;
                    progressPanel.Visible = false;
                    ppiCreateAccountPanel1.Visible = false;
                    createAccountPanel1.Visible = false;
                    // Entering LOGIN clears the login fields and puts focus in the username box.
                    loginPanel1.ResetForm();
                    loginPanel1.usernameTBContainer.textBox.Focus();
					nextButton.Visible = true;
                    header1.Visible = true;
                    ControlBox = true;
					break;
				case VIEWS.SETUP:
					header1.titleLabel.text = L._("Welcome to {0}", Brand.appName);
					header1.captionLabel.text = L._(Brand.backupSelectionSubtitle);
                    header1.logoBox.Visible = false;
                    createAccountLabel.Visible = false;
                    noAccountLabel.Visible = false;
                    leftLogoBox.Visible = true;
                    loginPanel1.Visible = false;
					backupSelectionPanel1.Visible = true;
					progressPanel.Visible = false;
                    ppiCreateAccountPanel1.Visible = false;
                    createAccountPanel1.Visible = false;
					header1.PerformLayout();
					nextButton.Visible = true;
					nextButton.Enabled = true;
					spinner.Visible = false;
                    header1.Visible = true;
                    // From SETUP onward the window's control box is removed, so the close button
                    // is not offered after sign-in.
                    ControlBox = false;
					break;
				case VIEWS.CONFIG:
					progressPanel.Visible = true;
					header1.captionLabel.text = L._("Please wait while we configure {0} for your computer", Brand.appName);
					backupSelectionPanel1.Visible = false;
                    header1.logoBox.Visible = false;
                    createAccountLabel.Visible = false;
                    noAccountLabel.Visible = false;
                    leftLogoBox.Visible = false;
                    loginPanel1.Visible = false;
                    ppiCreateAccountPanel1.Visible = false;
                    createAccountPanel1.Visible = false;
					nextButton.Visible = true;
                    header1.Visible = true;
                    ControlBox = false;
                    header1.PerformLayout();
                    footerTable.PerformLayout();
                    this.PerformLayout();
					break;
                // The PPI panel is a direct child of the form, docked to fill, so once brought to
                // front it covers the whole client area. The header and Next are hidden, and only
                // the panel's AccountCreated and ShowLoginRequest events leave this view.
                case VIEWS.PPI_SIGNUP:
                    ppiCreateAccountPanel1.Visible = true;
                    ppiCreateAccountPanel1.BringToFront();
                    createAccountPanel1.Visible = false;
                    loginPanel1.Visible = false;
                    nextButton.Visible = false;
                    header1.Visible = false;
                    noAccountLabel.Visible = false;
                    createAccountLabel.Visible = false;
                    leftLogoBox.Visible = false;
                    progressPanel.Visible = false;
                    nextButton.Visible = false;
                    backupSelectionPanel1.Visible = false;
                    ControlBox = true;
                    break;
                case VIEWS.SIGNUP:
                    // Clears earlier input each time SIGNUP is entered.
                    createAccountPanel1.ResetForm();
                    createAccountPanel1.Visible = true;
                    header1.titleLabel.text = L._("{0} Account Creation", Brand.appName);
                    header1.captionLabel.text = L._("Please enter your details to register");
                    header1.logoBox.Visible = true;
                    createAccountLabel.Visible = false;
                    noAccountLabel.Visible = false;
                    leftLogoBox.Visible = false;
                    loginPanel1.Visible = false;
                    backupSelectionPanel1.Visible = false;
                    progressPanel.Visible = false;
                    ppiCreateAccountPanel1.Visible = false;
                    nextButton.Visible = true;
                    header1.Visible = true;
                    ControlBox = true;
                    createAccountPanel1.PerformLayout();
                    break;
			}
			this.view = view;            
            this.ResumeLayout();
            ppiCreateAccountPanel1.PerformLayout();
            fastPanel1.PerformLayout();
            this.PerformLayout();
            leftLogoBox.PerformLayout();
        }

        private void createAccountLabel_MouseClick(object sender, MouseEventArgs e)
        {
            setCreateAccountView();
        }

        private void SignupWizardV2_Load(object sender, EventArgs e)
        {
            // Sets TopMost briefly around Show to raise the window, then clears it and focuses the
            // first field of the starting view.
            TopMost = true;
            Show();
            TopLevel = true;
            try
            {
                Thread.Sleep(10);
            }
            catch (Exception ex) { }
            TopMost = false;
            if (view == VIEWS.LOGIN)
            {
                loginPanel1.usernameTBContainer.textBox.Focus();
            }
            else if (view == VIEWS.PPI_SIGNUP)
            {
                ppiCreateAccountPanel1.Focus();
            }
            try
            {
                // Shows the language selectors only when the current culture tag does not start
                // with "en". Any failure is logged and nothing is shown to the user.
                if (!Thread.CurrentThread.CurrentCulture.IetfLanguageTag.StartsWith("en"))
                {
                    header1.languagePopupSelector.Visible = true;
                    ppiCreateAccountPanel1.languagePopupSelector.Visible = true;
                }
            }
            catch (Exception ex)
            {
                Logger.logException(ex, Logger.LogFile.APPLICATION);
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Focuses and activates the form once, when it is first displayed.
            Focus();
            Activate();
        }
    }
}
