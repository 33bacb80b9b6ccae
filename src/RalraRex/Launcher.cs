/*
 * Picks which window to run from the command line and turns the uninstall flag into the exit code.
 */
using System;
using System.Windows.Forms;

using RalraRex.Uninstall;

namespace RalraRex
{
    public static class Launcher
    {
        public static int run(string[] args)
        {
            bool fromPopup = false;
            bool uninstall = false;

            // Matches are exact and case-sensitive, and unknown words are skipped; if both words
            // appear, uninstall wins.
            foreach (string command in args)
            {
                if (command == "frompopup")
                {
                    fromPopup = true;
                }

                if (command == "uninstall")
                {
                    uninstall = true;
                }
            }
            
            // These must run before the first window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            if (uninstall)
            {
                UninstallConf.shouldUninstall = true;

                // An exception from the uninstall form is swallowed, so control still reaches the
                // exit-code check below.
                try
                {
                    Application.Run(new RalraRex.Uninstall.Uninstall());
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Application.Run(new SignupWizardV2(fromPopup));
            }

            // With "uninstall" the flag was set to true just above, so the result is 1; a wizard
            // run returns 1 only if the flag became true while it ran.
            if (UninstallConf.shouldUninstall)
            {
                Environment.ExitCode = 1;
                return 1;
            }

            return 0;
        }
    }
}
