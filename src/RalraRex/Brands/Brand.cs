/*
 * Process-wide branding values with no instance state. Program.Main assigns them once at startup,
 * and forms read them later, such as appName in window titles and appIcon as the form icon. Until
 * they are assigned, the reference properties are null, partnerId is 0 and nextButtonForeColor is
 * an empty Color.
 */
using System.Drawing;

using RalraRex.Controls.SkinV2;

namespace RalraRex.Brands
{
    public static class Brand
    {
        public static string appName
        {
            get;
            set;
        }

        public static string appExecutableName
        {
            get;
            set;
        }

        public static int partnerId
        {
            get;
            set;
        }

        public static Icon appIcon
        {
            get;
            set;
        }

        public static string websiteUrl
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the guide as raw bytes; Main fills it from an embedded resource.
        /// </summary>
        public static byte[] quickStartGuide
        {
            get;
            set;
        }

        public static Image appLogo
        {
            get;
            set;
        }

        public static Image signupWizLeftLogo
        {
            get;
            set;
        }

        public static string backupSelectionSubtitle
        {
            get;
            set;
        }

        public static ButtonStyle nextButtonStyle
        {
            get;
            set;
        }

        public static Color nextButtonForeColor
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false; Main sets it to true before any form opens.
        /// </summary>
        static bool _showNortonLogo = false;
        public static bool showNortonLogo
        {
            get
            {
                return _showNortonLogo;
            }
            set
            {
                _showNortonLogo = value;
            }
        }
    }
}
