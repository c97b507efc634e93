using System.ComponentModel;

using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    /// <summary>
    /// Provides the structural model for all settings used by this gateway.
    /// </summary>
    public interface IGatewaySettings
    {
        /// <summary>
        /// Gets the collection of all Badges that are enabled for this gateway.
        /// </summary>
        System.Collections.Generic.List<BadgeConfiguration> BadgeConfigurationCollection
        {
            get;
        }

        /// <summary>
        /// Gets the HTTP proxy configuration, if enabled.
        /// </summary>
        GatewaySettingProxyConfigurationElement ProxySettings
        {
            get;
        }

        string OrchestrationEngineQueueName
        {
            get; set;
        }

        bool FtpPassiveMode
        {
            get; set;
        }

        int PollInterval
        {
            get; set;
        }

        //proxy settings
        bool UseProxy
        {
            get; set;
        }

        string ProxyServer
        {
            get; set;
        }

        int ProxyPort
        {
            get; set;
        }

        string ProxyLoginName
        {
            get; set;
        }

        string ProxyPassword
        {
             get; set;
        }

        /// <summary>
        /// Attempts to read all gateway settings, individually converting each to their supported types.
        /// </summary>
        /// <returns>
        /// Returns true if the settings can be read, false otherwise.
        /// </returns>
        bool ReadSettings();

        /// <summary>
        /// Adds newBadgeConfiguration to the collection of BadgeConfigurations, provided it does not already exist.
        /// </summary>
        /// <param name="chiefRole">
        /// The ChiefRole using the newBadgeConfiguration.
        /// </param>
        /// <returns>
        /// A new, empty badge definition, or the existing badge definition if the chiefRole is already being used.
        /// </returns>
        BadgeConfiguration AddBadgeConfiguration(string chiefRole);

        bool RemoveBadgeConfiguration(string chiefRole);

        void SaveChanges();

        /// <summary>
        /// Allows polling of this settings for any validation errors (setting properties with invalid values).
        /// Does not check the integrity of the actual settings as passed into the setter of the IGatewaySettings instance.
        /// </summary>
        /// <returns>
        /// Returns an enumerable of all errors found in validating the IGatewaySettings instance.
        /// Modifications made to the returned enumerable are NOT persisted across calls to ValidateThis and are discarded
        /// once the returned enumerable is no longer needed.
        /// </returns>
        System.Collections.Generic.IEnumerable<IFailedValidationResult> ValidateThis();

        /// <summary>
        /// Validates just the Application settings of this gateway.
        /// </summary>
        /// <returns>
        /// Returns an enumerable of all errors found in validating just the Application settings
        /// Modifications made to the returned enumerable are NOT persisted across calls to ValidateApplicationSettings and are discarded
        /// once the returned enumerable is no longer needed.
        /// </returns>
        System.Collections.Generic.IEnumerable<IFailedValidationResult> ValidateApplicationSettings();
        
        /// <summary>
        /// Validates the settings for each and every badge configured for this gateway
        /// </summary>
        /// <returns>
        /// Returns an enumerable of all errors found in validating the settings for each and every badge configured for this gateway
        /// Modifications made to the returned enumerable are NOT persisted across calls to ValidateAllBadgeSettings and are discarded
        /// once the returned enumerable is no longer needed.
        /// </returns>
        System.Collections.Generic.IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings();
        
        /// <summary>
        /// Validates the settings for only the badge parameter passed into this method
        /// </summary>
        /// <returns>
        /// Returns an enumerable of all errors found in validating the settings for only the badge parameter passed into this method.
        /// Modifications made to the returned enumerable are NOT persisted across calls to ValidateBadgeSettings and are discarded
        /// once the returned enumerable is no longer needed.
        /// </returns>
        System.Collections.Generic.IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeToValidate);

        event PropertyChangedEventHandler PropertyChanged;
    }
}
