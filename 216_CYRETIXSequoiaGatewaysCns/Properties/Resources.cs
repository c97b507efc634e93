// Written for the build: the CNS gateway's Properties.Resources, which its settings validator, the CNS gateway (103) and its
// snap-in (104) read and no file of the first commit holds; laid out as the other gateways' Resources.Designer.cs (069, 107,
// 218), with the strings of Resources.resx beside it (the imgGateway image that 104 reads is not in the source).
namespace CYRETIX.Sequoia.Gateways.Cns.Common.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Gives typed access to the string and image resources embedded in this assembly under the
    /// Properties.Resources base name. Every property looks its value up through ResourceManager
    /// each time it is read, using Culture.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Created on first use by the ResourceManager getter and then reused for every lookup.
        /// </summary>
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    // The base name must match the embedded resources' manifest name. If it does
                    // not, construction still succeeds and the first lookup throws
                    // MissingManifestResourceException.
                    resourceMan = new ResourceManager("CYRETIX.Sequoia.Gateways.Cns.Common.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Null by default, in which case ResourceManager uses the current thread's UI culture,
        /// falling back through parent cultures to the neutral resources. Because it is static,
        /// setting it changes every property for all callers.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Each value is looked up under the property's own name, so a key missing from the
        /// resources gives null rather than an exception.
        /// </summary>
        public static string ApplicationSettingsPresenterCnsGatewayFriendlyName { get { return ResourceManager.GetString("ApplicationSettingsPresenterCnsGatewayFriendlyName", Culture); } }

        public static string ApplicationSettingsTabName { get { return ResourceManager.GetString("ApplicationSettingsTabName", Culture); } }

        /// <summary>
        /// These strings are read on demand, like the rest, so a change to Culture takes effect on
        /// the next read without restarting.
        /// </summary>
        public static string BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage { get { return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage", Culture); } }

        public static string BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle { get { return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleFixBadgeErrorsTitle", Culture); } }

        public static string BadgeSettingsPresenterChiefRoleInputMessage { get { return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleInputMessage", Culture); } }

        public static string BadgeSettingsPresenterChiefRoleInputTitle { get { return ResourceManager.GetString("BadgeSettingsPresenterChiefRoleInputTitle", Culture); } }

        public static string BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage { get { return ResourceManager.GetString("BadgeSettingsPresenterPasswordsDoNotMatchErrorsMessage", Culture); } }

        /// <summary>
        /// GetObject returns the stored object, which is cast to Bitmap. A resource stored under
        /// this name with another type would throw InvalidCastException here.
        /// </summary>
        public static System.Drawing.Bitmap imgGateway { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("imgGateway", Culture); } }

        public static string BadgeSettingsTabName { get { return ResourceManager.GetString("BadgeSettingsTabName", Culture); } }

        public static string CnsGatewayHostInstallerServiceInstallerDescription { get { return ResourceManager.GetString("CnsGatewayHostInstallerServiceInstallerDescription", Culture); } }

        public static string CnsGatewayHostInstallerServiceInstallerDisplayName { get { return ResourceManager.GetString("CnsGatewayHostInstallerServiceInstallerDisplayName", Culture); } }

        /// <summary>
        /// Most of the application-settings strings that follow are the ErrorMessage texts that
        /// ValidateApplicationSettings places in its failures. Each is read when its failure is
        /// created during enumeration, so it reflects Culture at that moment.
        /// </summary>
        public static string CnsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyPasswordsDoNotMatchMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage", Culture); } }

        public static string CnsGatewaySettingsApplicationProxyServerNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationProxyServerNotSpecifiedMessage", Culture); } }

        /// <summary>
        /// The five badge strings from here are the ErrorMessage texts that ValidateBadgeSettings
        /// uses, one per badge rule.
        /// </summary>
        public static string CnsGatewaySettingsValidatorBadgeChiefRoleValidationMessage { get { return ResourceManager.GetString("CnsGatewaySettingsValidatorBadgeChiefRoleValidationMessage", Culture); } }

        public static string CnsGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage { get { return ResourceManager.GetString("CnsGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage", Culture); } }

        public static string CnsGatewaySettingsValidatorBadgeLoginNameValidationMessage { get { return ResourceManager.GetString("CnsGatewaySettingsValidatorBadgeLoginNameValidationMessage", Culture); } }

        public static string CnsGatewaySettingsValidatorBadgePasswordValidationMessage { get { return ResourceManager.GetString("CnsGatewaySettingsValidatorBadgePasswordValidationMessage", Culture); } }

        public static string CnsGatewaySettingsValidatorBadgeResponseQueueValidationMessage { get { return ResourceManager.GetString("CnsGatewaySettingsValidatorBadgeResponseQueueValidationMessage", Culture); } }

        /// <summary>
        /// Placed out of alphabetical order; ValidateApplicationSettings reads it for the mailbox
        /// web service URI check.
        /// </summary>
        public static string CnsGatewaySettingsApplicationMailboxWebServiceUriNotSpecifiedMessage { get { return ResourceManager.GetString("CnsGatewaySettingsApplicationMailboxWebServiceUriNotSpecifiedMessage", Culture); } }
    }
}
