// Written for the build: the resources the snap-ins read (no Resources.resx or Resources.Designer.cs came with the first
// commit). The strings are worded from their names and callers; the images did not come either, so the nodes show no icon.
using System.Drawing;

namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc
{
    internal static class Resources
    {
        internal static Bitmap cog
        {
            get { return null; }
        }

        internal static Bitmap ServerExecute
        {
            get { return null; }
        }

        internal static string DownloadStandingDataCaption
        {
            get { return "Download Standing Data"; }
        }
    }
}

// The snap-ins of the other version import the same resources from here.
namespace CYRETIX.Sequoia.ServiceConfiguration.Mmc.Properties
{
}
