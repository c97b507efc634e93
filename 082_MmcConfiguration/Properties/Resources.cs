// Written for the build: the resources the snap-in reads (no Resources.resx or Resources.Designer.cs came with the first
// commit). The images did not come either, so the nodes and buttons show no image.
using System.Drawing;

namespace CYRETIX.Sequoia.BusinessObjectService.Mmc.Properties
{
    internal static class Resources
    {
        internal static Bitmap server1
        {
            get { return null; }
        }
    }
}
