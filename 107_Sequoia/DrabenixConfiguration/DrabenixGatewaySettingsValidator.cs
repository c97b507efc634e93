// Written for the build: the validator that DrabenixGatewaySettings and the Drabenix snap-in's badge presenter (014) call, which
// no file of the first commit holds; its rules and messages follow Properties/Resources (DrabenixGatewaySettings…) and the
// NCTS gateway's NctsGatewaySettingsValidator (069), the same gateway settings model.
namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Gateways.Drabenix.Common.Properties;

    /// <summary>
    /// Every method is an iterator, so no rule runs until the results are enumerated, and each
    /// failure is returned as its own item.
    /// </summary>
    public static class DrabenixGatewaySettingsValidator
    {
        private const int PollIntervalMinimum = 1;
        /// <summary>
        /// The interval must lie between 1 and 240 inclusive.
        /// </summary>
        private const int PollIntervalMaximum = 240;
        private const int ProxyPortMaximum = 65535;

        /// <summary>
        /// Application-level failures come first, followed by badge failures; Concat keeps the
        /// evaluation lazy.
        /// </summary>
        public static IEnumerable<IFailedValidationResult> ValidateThis(DrabenixGatewaySettings settingsToValidate)
        {
            return ValidateApplicationSettings(settingsToValidate).Concat(ValidateAllBadgeSettings(settingsToValidate));
        }

        public static IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings(DrabenixGatewaySettings settingsToValidate)
        {
            // Drabenix requires that chief ids be unique for each badge.
            foreach (var chiefRole in settingsToValidate.BadgeConfigurationCollection.GroupBy(x => x.ChiefRole).Where(x => x.Count() > 1).Select(x => x.Key))
            {
                yield return Failed(Resources.BadgeSettingsPresenterChiefRoleFixBadgeErrorsMessage + " (" + chiefRole + ")", "ValidateNoDuplicateChiefRoles");
            }

            foreach (var badgeConfiguration in settingsToValidate.BadgeConfigurationCollection)
            {
                foreach (var result in ValidateBadgeSettings(badgeConfiguration))
                {
                    yield return result;
                }
            }
        }

        /// <summary>
        /// The checks are independent, so a badge with none of the four fields set yields four
        /// failures.
        /// </summary>
        public static IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeConfiguration)
        {
            if (string.IsNullOrEmpty(badgeConfiguration.ChiefRole))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsValidatorBadgeChiefRoleValidationMessage, "ValidateBadgeChiefRole");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsValidatorBadgeLoginNameValidationMessage, "ValidateBadgeLoginName");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.Password))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsValidatorBadgePasswordValidationMessage, "ValidateBadgePassword");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsValidatorBadgeResponseQueueValidationMessage, "ValidateBadgeResponseQueue");
            }
        }

        public static IEnumerable<IFailedValidationResult> ValidateApplicationSettings(DrabenixGatewaySettings settingsToValidate)
        {
            if (string.IsNullOrEmpty(settingsToValidate.OrchestrationEngineQueueName))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage, "ValidateListeningQueue");
            }

            // Because of the else-if, at most one interval failure is returned: 0 fails the
            // minimum check and 300 fails the maximum check.
            if (settingsToValidate.PollInterval < PollIntervalMinimum)
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage, "ValidatePollIntervalLessThanMinimum");
            }
            else if (settingsToValidate.PollInterval > PollIntervalMaximum)
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage, "ValidatePollIntervalGreaterThanMaximum");
            }

            // The proxy settings only need validating if a proxy is used.
            if (!settingsToValidate.UseProxy)
            {
                // Ends the enumeration, so when no proxy is used none of the proxy rules run.
                yield break;
            }

            if (string.IsNullOrEmpty(settingsToValidate.ProxyServer))
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationProxyServerNotSpecifiedMessage, "ValidateProxyServerPopulated");
            }

            // Port 0 passes; only negative values or values above 65535 fail.
            if (settingsToValidate.ProxyPort < 0)
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage, "ValidateProxyPortLessThanMinimum");
            }
            else if (settingsToValidate.ProxyPort > ProxyPortMaximum)
            {
                yield return Failed(Resources.DrabenixGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage, "ValidateProxyPortGreaterThanMaximum");
            }

            // A proxy login needs both its name and its password.
            if (string.IsNullOrEmpty(settingsToValidate.ProxyLoginName) != string.IsNullOrEmpty(settingsToValidate.ProxyPassword))
            {
                yield return string.IsNullOrEmpty(settingsToValidate.ProxyLoginName)
                    ? Failed(Resources.DrabenixGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage, "ValidateProxyLoginMissingLoginName")
                    : Failed(Resources.DrabenixGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage, "ValidateProxyLoginMissingPassword");
            }
        }

        private static IFailedValidationResult Failed(string errorMessage, string ruleName)
        {
            return new FailedValidationResult { ErrorMessage = errorMessage, RuleName = ruleName };
        }
    }
}
