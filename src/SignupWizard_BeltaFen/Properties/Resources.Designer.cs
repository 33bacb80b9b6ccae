// Strongly typed access to the images, icons and files in Resources.resx.
namespace SignupWizard_BeltaFen.Properties {
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SignupWizard_BeltaFen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap appLogo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("appLogo"); }
        }

        internal static System.Drawing.Bitmap signupWizLeftLogo {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signupWizLeftLogo"); }
        }

        internal static System.Drawing.Icon beltafen {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("beltafen"); }
        }

        internal static byte[] Getting_Started_BeltaFen {
            get { return (byte[])ResourceManager.GetObject("Getting_Started_BeltaFen"); }
        }
    }
}
