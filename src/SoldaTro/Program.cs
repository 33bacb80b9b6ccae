/*
 * Sets up the shared branding fields for one product build, installs assembly-resolution and
 * unhandled-exception handlers, then runs the signup wizard as the main form. All Brand fields are
 * assigned before the wizard is constructed, and the "frompopup" command-line flag is passed to
 * its constructor.
 */
using System;
using System.Windows.Forms;
using RalraRex;
using System.Reflection;
using RalraRex.Brands;


namespace  SoldaTro {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main( string[] args ) {
            // Hooked first, before any Brand or resource access, so later assembly loads already
            // go through the shared resolver.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler( CurrentDomain_AssemblyResolve );
            Brand.appName = "SoldaTro";
            Brand.appExecutableName = Brand.appName;
            Brand.partnerId = 4;
            Brand.websiteUrl = "soldatro.com";
            Brand.appIcon = SoldaTro.Properties.Resources.SoldaTro;
            Brand.quickStartGuide = SoldaTro.Properties.Resources.Getting_Started_Zip_Cloud;
            Brand.appLogo = SoldaTro.Properties.Resources.swizAppLogo;
            Brand.signupWizLeftLogo = SoldaTro.Properties.Resources.signupWizLeftLogo;
            Brand.backupSelectionSubtitle = "Please select which files you would like us to backup";
            Brand.nextButtonStyle = RalraRex.Controls.SkinV2.ButtonStyleFactory.getButtonStyle( RalraRex.Controls.SkinV2.ButtonStyleFactory.ButtonStyles.style1 );
            Brand.nextButtonForeColor = System.Drawing.Color.White;
            bool frompopup = false;
            // An argument sets the flag only on an exact, case-sensitive match; repeats or other
            // arguments change nothing.
            foreach ( String argument in args ) {
                if ( argument == "frompopup" ) {
                    frompopup = true;
                }
            }
            // CatchException sends UI-thread exceptions to the ThreadException handler; WinForms
            // requires this mode to be set before any window is created.
            Application.SetUnhandledExceptionMode( UnhandledExceptionMode.CatchException );
            Application.ThreadException += RalraRex.UnhandledExceptions.handleThreadException;
            AppDomain.CurrentDomain.UnhandledException += RalraRex.UnhandledExceptions.handleException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault( false );
            Application.Run( new SignupWizardV2( frompopup ) );
        }
        /// <summary>
        /// Forwards unchanged to the shared resolver; if it returns null, the load fails as it
        /// would without a handler.
        /// </summary>
        private static Assembly CurrentDomain_AssemblyResolve( object sender, ResolveEventArgs args ) {
            return RalraRex.AssemblyResolve.CurrentDomain_AssemblyResolve( sender, args );
        }
    }
}
