// Written for the build: the validator that CnsGatewaySettings and the CNS snap-in's badge presenter (104) call, which no
// file of the first commit holds; its rules follow what the CNS gateway (103, MailboxChecker) needs of each badge and the
// NCTS gateway's NctsGatewaySettingsValidator (069), the same gateway settings model.
namespace CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Gateways.Cns.Common.Properties;

    /// <summary>
    /// Checks gateway settings and returns one IFailedValidationResult per broken rule; an empty
    /// sequence means the settings pass. Every public method is an iterator, so nothing is checked
    /// until the result is enumerated, and each enumeration runs the checks again against the
    /// current values.
    /// </summary>
    public static class CnsGatewaySettingsValidator
    {
        /// <summary>
        /// The accepted poll interval is 1 to 240 inclusive: 0 fails the minimum check and 241
        /// fails the maximum. The proxy port range below is 0 to ProxyPortMaximum, also inclusive.
        /// </summary>
        private const int PollIntervalMinimum = 1;
        private const int PollIntervalMaximum = 240;
        private const int ProxyPortMaximum = 65535;

        public static IEnumerable<IFailedValidationResult> ValidateThis(CnsGatewaySettings settingsToValidate)
        {
            // Application failures come first, then badge failures in collection order. A null
            // argument throws only when enumeration reaches code that reads it, not at this call.
            return ValidateApplicationSettings(settingsToValidate).Concat(ValidateAllBadgeSettings(settingsToValidate));
        }

        public static IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings(CnsGatewaySettings settingsToValidate)
        {
            // Each badge is checked on its own. With two badges both missing a login name, two
            // failures with the same rule name come back, and nothing in a result identifies which
            // badge failed.
            foreach (var badgeConfiguration in settingsToValidate.BadgeConfigurationCollection)
            {
                foreach (var result in ValidateBadgeSettings(badgeConfiguration))
                {
                    yield return result;
                }
            }
        }

        /// <summary>
        /// Each rule is tested independently, so a badge with all five values empty yields five
        /// failures, in the order below. CompanyName and ProcessChiefPrints are not checked here.
        /// </summary>
        public static IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeConfiguration)
        {
            if (string.IsNullOrEmpty(badgeConfiguration.ChiefRole))
            {
                yield return Failed(Resources.CnsGatewaySettingsValidatorBadgeChiefRoleValidationMessage, "ValidateBadgeChiefRole");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                yield return Failed(Resources.CnsGatewaySettingsValidatorBadgeLoginNameValidationMessage, "ValidateBadgeLoginName");
            }

            // Password is read through BadgeConfiguration, which decrypts it and turns a stored
            // null or empty value into an empty string, so this fails only when no password is
            // stored at all.
            if (string.IsNullOrEmpty(badgeConfiguration.Password))
            {
                yield return Failed(Resources.CnsGatewaySettingsValidatorBadgePasswordValidationMessage, "ValidateBadgePassword");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.InterrogationCode))
            {
                yield return Failed(Resources.CnsGatewaySettingsValidatorBadgeInterrogationCodeValidationMessage, "ValidateBadgeInterrogationCode");
            }

            if (string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                yield return Failed(Resources.CnsGatewaySettingsValidatorBadgeResponseQueueValidationMessage, "ValidateBadgeResponseQueue");
            }
        }

        public static IEnumerable<IFailedValidationResult> ValidateApplicationSettings(CnsGatewaySettings settingsToValidate)
        {
            if (string.IsNullOrEmpty(settingsToValidate.ChiefEdiWebServiceUri))
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage, "ValidateWebServiceUri");
            }

            if (string.IsNullOrEmpty(settingsToValidate.MailboxWebServiceUri))
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationMailboxWebServiceUriNotSpecifiedMessage, "ValidateMailboxWebServiceUri");
            }

            if (string.IsNullOrEmpty(settingsToValidate.OrchestrationEngineQueueName))
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage, "ValidateListeningQueue");
            }

            // The else-if means at most one poll-interval failure is reported. For example, -5
            // gives only the below-minimum message.
            if (settingsToValidate.PollInterval < PollIntervalMinimum)
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage, "ValidatePollIntervalLessThanMinimum");
            }
            else if (settingsToValidate.PollInterval > PollIntervalMaximum)
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage, "ValidatePollIntervalGreaterThanMaximum");
            }

            // The proxy settings only need validating if a proxy is used.
            if (!settingsToValidate.UseProxy)
            {
                // Ending the iterator here means that, when UseProxy is false, none of the proxy
                // fields is checked, however they are filled.
                yield break;
            }

            if (string.IsNullOrEmpty(settingsToValidate.ProxyServer))
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationProxyServerNotSpecifiedMessage, "ValidateProxyServerPopulated");
            }

            // Port 0 passes; only negative values fail this check.
            if (settingsToValidate.ProxyPort < 0)
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage, "ValidateProxyPortLessThanMinimum");
            }
            else if (settingsToValidate.ProxyPort > ProxyPortMaximum)
            {
                yield return Failed(Resources.CnsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage, "ValidateProxyPortGreaterThanMaximum");
            }

            // A proxy login needs both its name and its password.
            if (string.IsNullOrEmpty(settingsToValidate.ProxyLoginName) != string.IsNullOrEmpty(settingsToValidate.ProxyPassword))
            {
                // The inequality above holds when exactly one of the name and password is empty;
                // both empty or both set passes. Only one failure is produced, naming the missing
                // value: login "user" with an empty password reports the password.
                yield return string.IsNullOrEmpty(settingsToValidate.ProxyLoginName)
                    ? Failed(Resources.CnsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage, "ValidateProxyLoginMissingLoginName")
                    : Failed(Resources.CnsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage, "ValidateProxyLoginMissingPassword");
            }
        }

        /// <summary>
        /// The rule name is a fixed string per rule, so callers can tell failures apart without
        /// comparing the localised message.
        /// </summary>
        private static IFailedValidationResult Failed(string errorMessage, string ruleName)
        {
            return new FailedValidationResult { ErrorMessage = errorMessage, RuleName = ruleName };
        }
    }
}
