// Written for the build: what the MCP gateway's snap-in (182) asks of McpGatewaySettings beside what the gateway (040) reads:
// the proxy switch, adding and removing badges, validating, and saving the changes back to
// CYRETIX.Sequoia.Gateways.Mcp.exe.config, as CnsGatewaySettings (216) does for CNS; McpGatewaySettingsValidator holds the
// rules, as CnsGatewaySettingsValidator does.
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Linq;
    using System.Text;
    using System.Xml.Linq;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Gateways.Mcp.Common.Properties;

    public partial class McpGatewaySettings
    {
        /// <summary>
        /// Adds the editing side of McpGatewaySettings: switching the proxy, adding and removing
        /// badges, validating, and saving. Each badge change is made both to the wrapper list and
        /// to the live section that ReadGatewaySettings loaded, so the two stay in step and the
        /// section is what gets written. SaveChanges runs every rule first and throws one exception
        /// listing all failures. Only when nothing fails does it save the section through the
        /// configuration API and then rewrite the application settings in the XML file.
        /// McpGatewaySettingsValidator holds the rules as lazy sequences of failures, which are
        /// empty when the settings are valid.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// Set by ReadGatewaySettings; null when the file has no gatewayConfiguration section.
        /// </summary>
        private GatewaySettingConfigurationSection m_GatewaySection;

        /// <summary>
        /// Reads and writes the proxy element directly, so the new value is part of the section
        /// that SaveChanges saves.
        /// </summary>
        public bool UseProxy
        {
            get { return ProxySettings.UseProxy; }
            set { ProxySettings.UseProxy = value; }
        }

        /// <summary>
        /// Returns the existing wrapper when the role is already present, so calling this twice
        /// adds one badge. A new badge starts with only its role and the default response queue
        /// name, so it fails the login name, password and interrogation code rules until those are
        /// filled in.
        /// </summary>
        public BadgeConfiguration AddBadgeConfiguration(string chiefRole)
        {
            // The == comparison is ordinal and case-sensitive, so roles that differ only in case
            // count as different badges.
            var existingBadgeConfiguration = BadgeConfigurationCollection.FirstOrDefault(x => x.ChiefRole == chiefRole);
            if (existingBadgeConfiguration != null)
                return existingBadgeConfiguration;

            var badgeConfigurationElement = new BadgeSettingConfigurationElement();
            badgeConfigurationElement.ChiefRole = chiefRole;
            badgeConfigurationElement.ResponseMessageQueueName = McpApplicationWideSettings.DefaultResponseQueueName;

            // Added to the section as well as to the list, so that SaveChanges persists it.
            m_GatewaySection.Badges.Add(badgeConfigurationElement);
            var badgeConfiguration = new BadgeConfiguration(badgeConfigurationElement);
            BadgeConfigurationCollection.Add(badgeConfiguration);

            return badgeConfiguration;
        }

        public bool RemoveBadgeConfiguration(string chiefRole)
        {
            // A null or empty role returns false without searching.
            if (String.IsNullOrEmpty(chiefRole)) return false;

            var existingBadgeConfiguration = BadgeConfigurationCollection.FirstOrDefault(x => x.ChiefRole == chiefRole);
            if (existingBadgeConfiguration == null) return false;

            // Removes the exact element object the wrapper holds from the section, then removes
            // the wrapper from the list.
            m_GatewaySection.Badges.Remove(existingBadgeConfiguration.BadgeConfigurationElement);
            BadgeConfigurationCollection.Remove(existingBadgeConfiguration);
            return true;
        }

        /// <summary>
        /// Saves the changes: the gateway section through the configuration, the application settings by hand.
        /// </summary>
        public void SaveChanges()
        {
            // ToList makes both lazy validators run once, here, before anything is written.
            var validationErrorResults = ValidateApplicationSettings().Concat(ValidateAllBadgeSettings()).ToList();
            if (validationErrorResults.Count > 0)
            {
                var sb = new StringBuilder("Unable to save gateway settings for the following reason(s)");
                sb.Append(Environment.NewLine);
                foreach (var validationErrorResult in validationErrorResults)
                {
                    sb.Append(Environment.NewLine);
                    sb.AppendFormat(" -- {0}", validationErrorResult.ErrorMessage);
                }
                // With two failures, the message is the heading, a blank line, and then each
                // failure on its own line prefixed with " -- ". Nothing has been saved at this
                // point.
                throw new InvalidPropertyValueException(sb.ToString());
            }

            // Modified mode writes only the properties that were changed.
            m_Configuration.Save(ConfigurationSaveMode.Modified);
            // Runs after the configuration save, so the XML file is loaded from disk with the
            // section changes already in it, and rewriting it keeps them.
            WriteApplicationSettings();
        }

        private void WriteApplicationSettings()
        {
            var values = new Dictionary<string, string>
            {
                { "chiefEdiWebServiceUri", McpApplicationWideSettings.ChiefEdiWebServiceUri },
                { "orchestrationEngineQueueName", McpApplicationWideSettings.OrchestrationEngineQueueName },
                { "defaultResponseQueueName", McpApplicationWideSettings.DefaultResponseQueueName },
                { "pollInterval", McpApplicationWideSettings.PollInterval.ToString() }
            };

            var configDocument = XDocument.Load(m_ConfigurationExeConfigFileName);
            foreach (var setting in configDocument.Descendants("CYRETIX.Sequoia.Gateways.Mcp.Properties.Settings").Elements("setting"))
            {
                string value;
                // Only setting elements already in the file are updated; a key missing from the
                // file is not added.
                if (values.TryGetValue((string)setting.Attribute("name"), out value))
                {
                    // When the value is null, SetElementValue removes the value element instead of
                    // writing an empty one.
                    setting.SetElementValue("value", value);
                }
            }
            configDocument.Save(m_ConfigurationExeConfigFileName);
        }

        public IEnumerable<IFailedValidationResult> ValidateApplicationSettings()
        {
            return McpGatewaySettingsValidator.ValidateApplicationSettings(this);
        }

        public IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings()
        {
            // Materialises every badge's failures at call time; for example, two badges each
            // missing a password give two failures.
            return BadgeConfigurationCollection.SelectMany(McpGatewaySettingsValidator.ValidateBadgeSettings).ToList();
        }
    }

    public static class McpGatewaySettingsValidator
    {
        /// <summary>
        /// The poll interval is valid from 1 to 240 inclusive. For example, 0 fails only the
        /// minimum rule and 241 fails only the maximum rule.
        /// </summary>
        private const int PollIntervalMinimum = 1;
        private const int PollIntervalMaximum = 240;
        /// <summary>
        /// Port 0 passes; only negative values and values above 65535 fail.
        /// </summary>
        private const int ProxyPortMaximum = 65535;

        /// <summary>
        /// Each empty field yields its own failure, so one badge can give from zero to five.
        /// </summary>
        public static IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeConfiguration)
        {
            if (string.IsNullOrEmpty(badgeConfiguration.ChiefRole))
                yield return Failed(Resources.McpGatewaySettingsValidatorBadgeChiefRoleValidationMessage, "ValidateBadgeChiefRole");
            if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
                yield return Failed(Resources.McpGatewaySettingsValidatorBadgeLoginNameValidationMessage, "ValidateBadgeLoginName");
            if (string.IsNullOrEmpty(badgeConfiguration.Password))
                yield return Failed(Resources.McpGatewaySettingsValidatorBadgePasswordValidationMessage, "ValidateBadgePassword");
            if (string.IsNullOrEmpty(badgeConfiguration.InterrogationCode))
                yield return Failed(Resources.McpGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage, "ValidateBadgeInterrogationCode");
            if (string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
                yield return Failed(Resources.McpGatewaySettingsValidatorBadgeResponseQueueValidationMessage, "ValidateBadgeResponseQueue");
        }

        /// <summary>
        /// Yields failures in a fixed order: service URI, queue name, poll interval, then the proxy
        /// checks, which run only when UseProxy is true.
        /// </summary>
        public static IEnumerable<IFailedValidationResult> ValidateApplicationSettings(McpGatewaySettings settingsToValidate)
        {
            if (string.IsNullOrEmpty(settingsToValidate.ChiefEdiWebServiceUri))
                yield return Failed(Resources.McpGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage, "ValidateWebServiceUri");
            if (string.IsNullOrEmpty(settingsToValidate.OrchestrationEngineQueueName))
                yield return Failed(Resources.McpGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage, "ValidateListeningQueue");
            if (settingsToValidate.PollInterval < PollIntervalMinimum)
                yield return Failed(Resources.McpGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage, "ValidatePollIntervalLessThanMinimum");
            else if (settingsToValidate.PollInterval > PollIntervalMaximum)
                yield return Failed(Resources.McpGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage, "ValidatePollIntervalGreaterThanMaximum");

            // The proxy settings only need validating if a proxy is used.
            if (!settingsToValidate.UseProxy)
                yield break;

            if (string.IsNullOrEmpty(settingsToValidate.ProxyServer))
                yield return Failed(Resources.McpGatewaySettingsApplicationProxyServerNotSpecifiedMessage, "ValidateProxyServerPopulated");
            // For example, -1 fails the minimum rule and 70000 fails the maximum rule.
            if (settingsToValidate.ProxyPort < 0)
                yield return Failed(Resources.McpGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage, "ValidateProxyPortLessThanMinimum");
            else if (settingsToValidate.ProxyPort > ProxyPortMaximum)
                yield return Failed(Resources.McpGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage, "ValidateProxyPortGreaterThanMaximum");

            // A proxy login needs both its name and its password.
            if (string.IsNullOrEmpty(settingsToValidate.ProxyLoginName) != string.IsNullOrEmpty(settingsToValidate.ProxyPassword))
            {
                // Reached only when exactly one of the two is empty. For example, a login name
                // with no password yields the missing-password failure. ProxyPassword is the
                // decrypted value, so the check applies after decryption.
                yield return string.IsNullOrEmpty(settingsToValidate.ProxyLoginName)
                    ? Failed(Resources.McpGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage, "ValidateProxyLoginMissingLoginName")
                    : Failed(Resources.McpGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage, "ValidateProxyLoginMissingPassword");
            }
        }

        /// <summary>
        /// Pairs the resource message with a rule name that identifies which check failed.
        /// </summary>
        private static IFailedValidationResult Failed(string errorMessage, string ruleName)
        {
            return new FailedValidationResult { ErrorMessage = errorMessage, RuleName = ruleName };
        }
    }
}
