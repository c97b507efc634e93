// Written for the build: the client's resources (Resources.resx): the image of the fatal error dialog; the bootstrapper hands
// the resource manager to the resource service.
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace CYRETIX.Sequoia.Client.WinFormsClient.Properties
{
    internal class Resources
    {
        private static ResourceManager s_ResourceManager;

        internal static ResourceManager ResourceManager
        {
            get { return s_ResourceManager ?? (s_ResourceManager = new ResourceManager("CYRETIX.Sequoia.Client.WinFormsClient.Properties.Resources", typeof(Resources).Assembly)); }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Error64x64
        {
            get { return (Bitmap)ResourceManager.GetObject("Error64x64", Culture); }
        }
    }
}
