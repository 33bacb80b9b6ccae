// Strongly typed access to the images, icons and files in Resources.resx.
namespace SoldaTro.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SoldaTro.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon SoldaTro {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("SoldaTro"); }
        }

        internal static System.Drawing.Bitmap swizAppLogo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("swizAppLogo"); }
        }

        internal static System.Drawing.Bitmap signupWizLeftLogo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signupWizLeftLogo"); }
        }

        internal static byte[] Getting_Started_Zip_Cloud {
            get { return (byte[])ResourceManager.GetObject("Getting_Started_Zip_Cloud"); }
        }
    }
}
