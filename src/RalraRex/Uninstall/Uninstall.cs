/*
 * Runs the dialog shown before an uninstall, which either settles the outcome at once or leads the
 * user through a storage offer, account creation and an account upgrade. The constructor can
 * decide before any view appears: a silent uninstall from the affiliate config, or a yes/no prompt
 * for licensed or free accounts. Otherwise it wires the panel events and shows the INITIAL view.
 * Continue moves from INITIAL to CREATE_ACCOUNT when no user ID is cached, or straight to the
 * upgrade thread; a created account first runs configureAsync, whose completion starts that same
 * upgrade. The outcome is carried in UninstallConf.shouldUninstall, which OnClosing turns into
 * exit code 1, while setView marshals onto the UI thread and records _currentView for the continue
 * click to switch on.
 */
using RalraRex.Controls.SkinV2;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RalraRex.V2;
using RalraRex.Brands;
using GetText;
using SharedStack;
using GlobalSettings = SharedStack.GlobalSettings;

namespace RalraRex.Uninstall{
    public partial class Uninstall : Form{
        /// <summary>
        /// Stages of the dialog. setView shows the panels and texts for each value, and
        /// continueButton_MouseClick reads the current one to decide what a click does; a click in
        /// PRORGRESS does nothing.
        /// </summary>
        enum VIEW{
            INITIAL,
            CREATE_ACCOUNT,
            PRORGRESS
        }
        
        /// <summary>
        /// Drawn in the bottom-right corner by OnPaint. It is cloned so the form paints from its
        /// own copy of the resource image.
        /// </summary>
        private Bitmap _gigFreeImage;
        private VIEW _currentView = VIEW.INITIAL;
        /// <summary>
        /// Runs upgradeAccount. upgradeAccountAsync checks IsAlive on it so that only one upgrade
        /// thread runs at a time.
        /// </summary>
        private Thread _upgradeThread;
        public Uninstall(){
            _gigFreeImage = (Bitmap)RalraRex.Properties.Resources.gigfreetrans.Clone(); 
            InitializeComponent();
            
            // Silent uninstall returns before any handler is attached or view is set, so only the
            // flag and exit code set here decide the result.
            if(Affiliate.Conf.affiliateConfig != null && Affiliate.Conf.affiliateConfig.silent_uninstall )
            {
                UninstallConf.shouldUninstall = true;
                Environment.ExitCode = 1;   
                Close();
                return;
            }
            
            // These users skip the offer and get only a confirmation. On No, shouldUninstall is
            // left as it was and the form closes without changing the exit code.
            if(GlobalSettings.Settings.cachedSettings.LicenceID > 0
                    || GlobalSettings.Settings.IsFreeAccount)
            {
                DialogResult r = MessageBox.Show( L._("Are you sure you would like to uninstall {0}?",Brand.appName),
                                                  L._("Uninstall"),
                                                  MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Question);
                
                if(r == DialogResult.Yes)
                {
                    UninstallConf.shouldUninstall = true;
                    Environment.ExitCode = 1;
                    Website.LaunchWebsiteAsync(Brand.partnerId, "uninstall");
                }
                
                Close();
                return;
            }
            
            Icon                                        = Brand.appIcon;
            // The panel's own link and button are hidden because this form's continueButton
            // triggers createAccountAsync, and the two handlers below mirror the panel's progress
            // on that button.
            createAccountPanel1.loginLink.Visible       = false;
            createAccountPanel1.createAccountButton.Visible = false;
            
            createAccountPanel1.AccountCreateFailed     += delegate(object s, EventArgs e)
                {
                    continueButton.text    = L._("Create Account");
                    continueButton.Enabled = true;
                };
            
            createAccountPanel1.UseBuiltInSpinner       = false;
            
            createAccountPanel1.CreateAccountInitiated  += delegate(object s, EventArgs e)
                {
                    continueButton.text    = L._("Please Wait...");
                    continueButton.Enabled = false;
                };
            
            initText();
            // initText always writes the INITIAL view's texts, so after a locale change in another
            // view its title and subtitle show the offer texts until setView runs again.
            L.LocaleChanged += delegate(object s, EventArgs e)
                {
                    initText();
                    PerformLayout();
                };
            
            this.Layout              += new LayoutEventHandler(Uninstall_Layout);
            continueButton.MouseClick   += new MouseEventHandler(continueButton_MouseClick);
            uninstallButton.MouseClick  += new MouseEventHandler(uninstallButton_MouseClick);
            
            
            createAccountPanel1.AccountCreated  += new EventHandler(createAccountPanel1_AccountCreated);
            setView(VIEW.INITIAL);
        }

        private void createAccountPanel1_CreateAccountInitiated(object sender,EventArgs e){
            continueButton.text    = L._("Please Wait...");
            continueButton.Enabled = false;
        }

        private void titleLabel_Click(object sender, EventArgs e)
        {

        }

        private void createAccountPanel1_AccountCreateFailed(object sender, EventArgs e)
        {
            continueButton.text    = L._("Create Account");
            continueButton.Enabled = true;
        }

        /// <summary>
        /// Switches to the progress view first so configureProgress has a visible panel to report
        /// into. configureComplete then runs the same upgrade used for users who already have a
        /// user ID.
        /// </summary>
        private void createAccountPanel1_AccountCreated(object sender, EventArgs e)
        {
            setView(VIEW.PRORGRESS);
            SetupUtils.configureAsync(configureProgress,
                                      configureComplete,
                                      "auto",
                                      false,
                                      false,
                                      DateTime.UtcNow,
                                      false);
        }
        
        private void configureProgress(string description, float percent)
        {
            progressPanel1.setProgress(description,percent);
        }
        
        private void configureComplete()
        {
            upgradeAccountAsync();
        }

        /// <summary>
        /// Re-lays out the inner auto-sized panels before the outer tables within one suspended
        /// pass, so visibility and Dock changes made by setView reach the form's auto size.
        /// </summary>
        void Uninstall_Layout(object sender, LayoutEventArgs e)
        {
            this.SuspendLayout();
                createAccountPanel1     .PerformLayout();
                progressPanel1          .PerformLayout();
                progressLayoutPanel     .PerformLayout();
                contentPanel            .PerformLayout();
                fastTableLayoutPanel1   .PerformLayout();
                fastTableLayoutPanel2   .PerformLayout();
                fastTableLayoutPanel3   .PerformLayout();
            this.ResumeLayout();
        }
        

        void uninstallButton_MouseClick(object sender, MouseEventArgs e)
        {
            // OnClosing turns this flag into exit code 1.
            UninstallConf.shouldUninstall = true;
            Close();
        }

        void continueButton_MouseClick(object sender, MouseEventArgs e)
        {
            // Cleared first so that, if the form closes after this click, OnClosing leaves the
            // exit code untouched.
            UninstallConf.shouldUninstall = false;
            switch (_currentView){
                case VIEW.INITIAL:
                    // An empty cached user ID means there is no account to upgrade yet, so one has
                    // to be created first.
                    if(String.IsNullOrEmpty(GlobalSettings.Settings.cachedSettings.UserID))
                    {
                        setView(VIEW.CREATE_ACCOUNT);
                    }
                    else
                    {
                        upgradeAccountAsync();
                    }
                    break;
                case VIEW.CREATE_ACCOUNT:
                        // The button stays disabled until AccountCreateFailed enables it again; on
                        // success AccountCreated moves to the progress view instead.
                        continueButton.Enabled = false;
                        continueButton.text    = L._("Please Wait...");
                        createAccountPanel1.createAccountAsync();
                    break;
                default:
                    break;
            }
        }
        
        private void initText()
        {
            titleLabel.text     = L._("Before You Uninstall...");
            subtitleLabel.text  = L._("We Want To Offer You 1GB FREE!");
            continueButton.text = L._("Get 1GB FREE!");
            uninstallButton.text = L._("No Thanks");
        }
        
        private void upgradeAccountAsync()
        {
            // The view changes even when an upgrade is already running, because the IsAlive check
            // only stops a second thread from starting. Exceptions from creating or starting the
            // thread are swallowed, which leaves the progress view on screen.
            setView(VIEW.PRORGRESS);
            
            if(_upgradeThread != null && _upgradeThread.IsAlive)
                return;
            
            try
            {
                _upgradeThread = new Thread(upgradeAccount);
                _upgradeThread.Start();
            }
            catch(Exception)
            {}
        }
        
        //called on background thread
        private void upgradeAccount()
        {
            // The steps run in this order: upgrade the account, KillApp for the app name, wait one
            // second, import version and email settings, configure the Windows service, then
            // report 100 percent.
            using(MPBClient client = new MPBClient())
            {
                progressPanel1.setProgress(L._("Upgrading your {0} account to 1GB Free...",Brand.appName), 0.1F);
                
                try
                {
                    client.upgradeToFreeAccount();
                }
                catch(Exception)
                {
                    //the offer is shown again, so that the user can retry or choose No Thanks
                    try
                    {
                        // This runs off the UI thread, so the reset goes through Invoke. Both
                        // buttons are made usable again because the progress view disabled
                        // continue and hid No Thanks, and initText puts the offer texts back.
                        this.Invoke(new MethodInvoker(delegate()
                            {
                                MessageBox.Show(this, L._("An error has occured, please try again"), L._("Uninstall"));
                                initText();
                                setView(VIEW.INITIAL);
                                continueButton.Enabled = uninstallButton.Visible = true;
                            }));
                    }
                    catch(Exception)
                    {}
                    return;
                }

                InstMgr.InstallManagement.KillApp(Brand.appName);

                System.Threading.Thread.Sleep(1000);

                SharedStack.GlobalSettings.Settings.ImportThread(GlobalSettings.Settings.ImportFlags.VERSION_INFO | GlobalSettings.Settings.ImportFlags.EMAIL_SETTINGS);

                RalraRex.V2.SetupUtils.configureWindowsService();

                progressPanel1.setProgress(L._("Starting Application..."),1);
            }

            // Runs after the client is disposed. The flag is then cleared so that OnClosing does
            // not set exit code 1.
            RalraRex.V2.SetupUtils.startApplication(true, false, true);

            UninstallConf.shouldUninstall = false;
            
            //must close this form on the UI thrad
            try
            {
                this.Invoke(new MethodInvoker(delegate() { Close(); }));
            }
            catch(Exception)
            {}
        }
        
        protected override void OnClosing(CancelEventArgs e)
        {
            // When the flag is false, the exit code is not changed here.
            if(UninstallConf.shouldUninstall)
            {
                Environment.ExitCode = 1;
            }
                
            base.OnClosing(e); 
        }
        
        protected override void OnPaint(PaintEventArgs e) 
        { 
            int x       = 0;
            int y       = 0;
            // The image is anchored to the bottom-right. For example, with a 698 by 513 client
            // area and a 200 by 100 image, x = 698 - 200 - 10 = 488 and y = 513 - 100 = 413, which
            // leaves a 10 pixel gap on the right and none at the bottom.
            x           = this.ClientRectangle.Width - _gigFreeImage.Width;
            y           = this.ClientRectangle.Height - _gigFreeImage.Height;
            x           = x - 10;

            // Drawn before base.OnPaint, so anything drawn by Paint event handlers appears on top
            // of it.
            e.Graphics.DrawImageUnscaled(_gigFreeImage,x,y);
            
            base.OnPaint(e); 
        } 

        
        private void setView(VIEW view)
        {
            // setView is also called from upgradeAccount's background thread, so it re-enters
            // itself through Invoke. If Invoke throws, the exception is swallowed and the view
            // stays as it was.
            if(InvokeRequired)
            {
                try
                {
                    this.Invoke(new MethodInvoker(
                        delegate() {
                            setView(view);
                        }));
                }
                catch(Exception)
                {}
                return;
            }
            
            switch(view){
                case VIEW.INITIAL:
                    progressLayoutPanel.Visible     = false;
                    createAccountPanel1.Visible     = false;
                    uninstallDetailsPanel1.Visible  = true;
                    break;
                case VIEW.CREATE_ACCOUNT:
                    uninstallDetailsPanel1.Visible  = false;
                    
                    progressLayoutPanel.Visible     = false;
                    // Only the visible panel is docked Fill inside contentPanel, and the hidden
                    // one is undocked. INITIAL changes no Dock values, so it keeps whatever
                    // docking the previous view left.
                    progressLayoutPanel.Dock        = DockStyle.None;
                    
                    createAccountPanel1.Dock        = DockStyle.Fill;
                    createAccountPanel1.Visible     = true;
                    continueButton.text             = L._("Create Account");
                    
                    titleLabel.text                 = L._("Create An Account To Get Started");
                    subtitleLabel.text              = L._("Enter Your Details Below To Get 1GB For FREE!");
                    uninstallButton.Visible         = false;
                    break;
                case VIEW.PRORGRESS:
                    uninstallDetailsPanel1.Visible  = false;
                    uninstallButton.Visible         = false;
                    createAccountPanel1.Visible     = false;
                    createAccountPanel1.Dock        = DockStyle.None;
                    
                    progressLayoutPanel.Visible     = true;
                    progressLayoutPanel.Dock        = DockStyle.Fill;
                    
                    titleLabel.text                 = L._("Creating Your 1GB Free Account");
                    subtitleLabel.text              = L._("Please Wait While We Upgrade Your Account");
                    continueButton.Enabled          = false;
                    continueButton.text             = L._("Please Wait...");
                    break;
                default:
                    break;
            }

            // Set only on the UI thread, after the panels have changed; continueButton_MouseClick
            // switches on this value.
            _currentView = view;
            
            PerformLayout();
        }
    }
}
