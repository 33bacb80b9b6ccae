// Strongly typed access to the images, icons and files in Resources.resx.
namespace RalraRex.Properties {
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("RalraRex.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static System.Drawing.Bitmap disk {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("disk"); }
        }

        public static System.Drawing.Bitmap loader {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loader"); }
        }

        public static System.Drawing.Bitmap signupWizBG {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("signupWizBG"); }
        }

        public static System.Drawing.Bitmap StarGrey {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("StarGrey"); }
        }

        public static System.Drawing.Bitmap ChartIconGrey {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("ChartIconGrey"); }
        }

        public static System.Drawing.Bitmap DeviceGrey {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("DeviceGrey"); }
        }

        public static System.Drawing.Bitmap CogGrey {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("CogGrey"); }
        }

        public static System.Drawing.Bitmap Norton {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Norton"); }
        }

        public static System.Drawing.Bitmap blackTick {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("blackTick"); }
        }

        public static System.Drawing.Bitmap gigfreetrans {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("gigfreetrans"); }
        }
    }
}
