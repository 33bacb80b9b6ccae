/*
 * Entry point for a branded signup wizard. It registers the shared assembly resolver, then sets
 * the static Brand settings: name, partner id, images, text and button colours. It then reads a
 * "frompopup" flag from the arguments, installs exception handlers and runs SignupWizardV2 with
 * that flag. The Brand values are assigned before the wizard is constructed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using RalraRex;
using RalraRex.Utilities;
using RalraRex.Brands;

namespace SignupWizard_BeltaFen
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // This is registered first in Main, so the resolver is in place for every assembly
            // load that follows.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
            Brand.appName = "BeltaFen";
            Brand.appExecutableName = "BeltaFen";
            Brand.partnerId = 3;
            Brand.websiteUrl = "backupvendor.example";
            Brand.appLogo = SignupWizard_BeltaFen.Properties.Resources.appLogo;
            Brand.signupWizLeftLogo = SignupWizard_BeltaFen.Properties.Resources.signupWizLeftLogo;
            Brand.appIcon = SignupWizard_BeltaFen.Properties.Resources.beltafen;
            Brand.quickStartGuide = SignupWizard_BeltaFen.Properties.Resources.Getting_Started_BeltaFen;
            Brand.backupSelectionSubtitle = "Please select which files you would like us to backup to your cloud";
            // The ButtonStyle constructor takes seven colours; one of them is white with alpha
            // 140.
            Brand.nextButtonStyle = new RalraRex.Controls.SkinV2.ButtonStyle(Color.FromArgb(255, 198, 2), Color.FromArgb(232, 138, 2), Color.FromArgb(211, 134, 2), Color.FromArgb(211, 134, 2), Color.FromArgb(140, 255, 255, 255), Color.FromArgb(27, 26, 26), Color.FromArgb(249, 215, 133));
            Brand.nextButtonForeColor = Color.FromArgb(27, 26, 26);

            bool fromPopup = false;
            // Only an argument exactly equal to "frompopup" sets the flag, and the match is
            // case-sensitive. Repeats change nothing, and other arguments are ignored.
            foreach (string str in args)
            {
                if (str == "frompopup")
                {
                    fromPopup = true;
                }
            }

            // This must run before any window is created. CatchException sends UI-thread
            // exceptions to ThreadException instead of the default dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(UnhandledExceptions.handleThreadException);
            // This catches exceptions from threads other than the UI message loop.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptions.handleException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SignupWizardV2(fromPopup));
        }
        /// <summary>
        /// used to force to load required libraries from the internal app folder
        /// </summary>
        static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // All resolution logic is in the shared RalraRex resolver.
            return AssemblyResolve.CurrentDomain_AssemblyResolve(sender, args);
        }
    }
}
