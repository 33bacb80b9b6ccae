/*
 * Registers crash handlers, assembly resolution and the locale, then fills the static Brand
 * settings and hands the command line to Launcher.run. The order matters: the forms that Launcher
 * opens read Brand, for example the window icon and title, so every Brand value has to be set
 * before run is called. Main returns run's result as the process exit code, so 1 after an
 * uninstall and 0 otherwise.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

using RalraRex;
using RalraRex.Brands;
using RalraRex.Uninstall;
using RalraRex.Controls.SkinV2;
using GetText;

namespace SignupWizard
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // WinForms accepts this mode only before the first window exists, which is why it
            // comes first; CatchException routes UI-thread exceptions to the ThreadException
            // handler below.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(UnhandledExceptions.handleThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptions.handleException);
            AppDomain.CurrentDomain.AssemblyResolve += RalraRex.AssemblyResolve.CurrentDomain_AssemblyResolve;
            // The locale is set up before the branding lines, one of which passes its subtitle
            // through L._m.
            SharedStack.GlobalSettings.Settings.intiateLocale();

            Brand.appName = "Safekeep Online";
            Brand.appExecutableName = "Safekeep Online";
            Brand.partnerId = 1;
            Brand.websiteUrl = "safekeep.example";
            Brand.appIcon = Properties.Resources.mypcbackup;
            Brand.appLogo = Properties.Resources.appLogo;
            Brand.signupWizLeftLogo = Properties.Resources.signupWizLeftLogo;
            Brand.quickStartGuide = Properties.Resources.BeldaTia_Backup_Quick_Start;
            Brand.backupSelectionSubtitle = L._m("Please select how you would like to backup your computer");
            Brand.nextButtonStyle = ButtonStyleFactory.getButtonStyle(ButtonStyleFactory.ButtonStyles.GreenBigSolidButton);
            Brand.nextButtonForeColor = System.Drawing.Color.White;
            Brand.showNortonLogo = true;

            // The returned code is taken from UninstallConf.shouldUninstall after the opened form
            // closes.
            return Launcher.run(args); 
        }
    }
}
