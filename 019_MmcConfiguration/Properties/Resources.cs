// Written for the build: the resources the snap-in reads (no Resources.resx or Resources.Designer.cs came with the first
// commit). The strings are worded from their names and callers; the image did not come either, so the node shows no icon.
using System.Drawing;

namespace CYRETIX.Sequoia.Reporting.PrintService.Configuration.Properties
{
    internal static class Resources
    {
        internal static Bitmap printer
        {
            get { return null; }
        }

        internal static string PrintConfigurationTabName
        {
            get { return "Print Configuration"; }
        }

        internal static string UnableToLoadConfigurationFilesMessage
        {
            get { return "Unable to load the configuration files printers.config and reports.unity.config."; }
        }
    }
}
