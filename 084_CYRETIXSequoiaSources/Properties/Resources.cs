// Written for the build: the Helios gateway's Properties.Resources, which its service installer reads and no file of the first
// commit holds; laid out as the other gateways' Resources.Designer.cs, with the strings of Resources.resx beside it.
namespace CYRETIX.Sequoia.Gateways.Helios.Properties
{
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Gateways.Helios.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string HeliosGatewayHostInstallerServiceInstallerDescription { get { return ResourceManager.GetString("HeliosGatewayHostInstallerServiceInstallerDescription", Culture); } }

        internal static string HeliosGatewayHostInstallerServiceInstallerDisplayName { get { return ResourceManager.GetString("HeliosGatewayHostInstallerServiceInstallerDisplayName", Culture); } }
    }
}
