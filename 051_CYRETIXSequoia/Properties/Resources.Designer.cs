namespace CYRETIX.Sequoia.Gateways.Helios.Mmc.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Gateways.Helios.Mmc.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ApplicationSettingsPresenterHeliosGatewayFriendlyName
        {
            get { return ResourceManager.GetString("ApplicationSettingsPresenterHeliosGatewayFriendlyName", resourceCulture); }
        }

        internal static string ApplicationSettingsTabName
        {
            get { return ResourceManager.GetString("ApplicationSettingsTabName", resourceCulture); }
        }

        internal static string ArgumentShouldNotBeNull
        {
            get { return ResourceManager.GetString("ArgumentShouldNotBeNull", resourceCulture); }
        }

        internal static string CannotNativelyInstallMessage
        {
            get { return ResourceManager.GetString("CannotNativelyInstallMessage", resourceCulture); }
        }

        internal static string HeliosGatewayHostInstallerServiceInstallerDescription
        {
            get { return ResourceManager.GetString("HeliosGatewayHostInstallerServiceInstallerDescription", resourceCulture); }
        }

        internal static string HeliosGatewayHostInstallerServiceInstallerDisplayName
        {
            get { return ResourceManager.GetString("HeliosGatewayHostInstallerServiceInstallerDisplayName", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsApplicationPasswordsDoNotMatchMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsApplicationPasswordsDoNotMatchMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionHeliosHostAddressFormatMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionHeliosHostAddressFormatMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionHeliosHostAddressMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionHeliosHostAddressMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionHeliosPortRangeMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionHeliosPortRangeMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionInboundQueueNameMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionInboundQueueNameMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionLocalPortRangeMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionLocalPortRangeMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionLoginNameMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionLoginNameMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionOutboundQueneNameMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionOutboundQueneNameMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionParticipantAddressFormatMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionParticipantAddressFormatMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionParticipantAddressMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionParticipantAddressMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionPasswordMandatoryMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionPasswordMandatoryMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionPollIntervalRangeMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionPollIntervalRangeMessage", resourceCulture); }
        }

        internal static string HeliosGatewaySettingsConnectionRetryIntervalRangeMessage
        {
            get { return ResourceManager.GetString("HeliosGatewaySettingsConnectionRetryIntervalRangeMessage", resourceCulture); }
        }

        internal static Bitmap server_connect
        {
            get { return (Bitmap)ResourceManager.GetObject("server_connect", resourceCulture); }
        }

        internal static string UnhandledThreadExceptionOccured
        {
            get { return ResourceManager.GetString("UnhandledThreadExceptionOccured", resourceCulture); }
        }
    }
}
