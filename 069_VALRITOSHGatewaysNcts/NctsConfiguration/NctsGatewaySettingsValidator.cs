namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Gateways.Ncts.Common.Properties;

    #endregion

    public static class NctsGatewaySettingsValidator
    {
        #region Methods

        public static IEnumerable<IFailedValidationResult> ValidateThis(NctsGatewaySettings settingsToValidate)
        {
            // Use the helper method to validate application settings.
            foreach (var result in ValidateApplicationSettings(settingsToValidate))
            {
                yield return result;
            }

            // Use the helper method to validate badge settings.
            foreach (var result in ValidateAllBadgeSettings(settingsToValidate))
            {
                yield return result;
            }
        }

        internal static IEnumerable<IFailedValidationResult> ValidateAllBadgeSettings(NctsGatewaySettings settingsToValidate)
        {
            // Check for any Badges with the same badge code
            foreach (var result in ValidateNoDuplicateBadgeCodes(settingsToValidate.BadgeConfigurationCollection))
            {
                yield return result;
            }

            // Validate every badge setting.
            foreach (var badgeConfiguration in settingsToValidate.BadgeConfigurationCollection)
            {
                foreach (var result in ValidateBadgeSettings(badgeConfiguration))
                {
                    yield return result;
                }
            }
       }

        public static IEnumerable<IFailedValidationResult> ValidateBadgeSettings(BadgeConfiguration badgeConfiguration)
        {
            IFailedValidationResult failedResult;

            // Validate if the login name is empty if they have specified a badge code.
            failedResult = ValidateBadgeLoginName(badgeConfiguration);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if the password is empty if they have specified a badge code.
            failedResult = ValidateBadgePassword(badgeConfiguration);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if the response queue name is empty if they have specified a badge code.
            failedResult = ValidateBadgeResponseQueue(badgeConfiguration);
            if (failedResult != null)
            {
                yield return failedResult;
            }
        }

        internal static IEnumerable<IFailedValidationResult> ValidateApplicationSettings(NctsGatewaySettings settingsToValidate)
        {
            IFailedValidationResult failedResult;

            // Validate if they have entered a web service URI.
            failedResult = ValidateWebServiceUri(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if they have entered a listening queue name.
            failedResult = ValidateListeningQueue(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if they have specified a candidate polling interval if they have entered a value.
            failedResult = ValidatePollInterval(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // The proxy settings only need validating if a proxy is used.
            if (!settingsToValidate.UseProxy)
            {
                yield break;
            }

            // Validate if they have populated the proxy server field if they have entered a value.
            failedResult = ValidateProxyServerPopulated(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if they have specified a valid proxy port if they have specified a value.
            failedResult = ValidateProxyPort(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }

            // Validate if they have specified the application login correctly, if they have specified a login to use.
            failedResult = ValidateProxyLogin(settingsToValidate);
            if (failedResult != null)
            {
                yield return failedResult;
            }
        }


        /// <summary>
        /// Check if there are any badges that contain duplicated badge codes
        /// The BadgeCode is used to access the Chief Web Service and must be unique
        /// </summary>
        /// <param name="badgeConfigurationCollection">Badge configurations</param>
        private static IEnumerable<IFailedValidationResult> ValidateNoDuplicateBadgeCodes(List<BadgeConfiguration> badgeConfigurationCollection)
        {
            var duplicateBadgeCodes = (from badge in badgeConfigurationCollection
                                       group badge by badge.BadgeCode into badgeGroup
                                       where badgeGroup.Count() > 1
                                       select badgeGroup.Key).ToList();

            foreach (var badgeCode in duplicateBadgeCodes)
            {
                yield return new FailedValidationResult
                {
                    ErrorMessage = string.Format(Resources.NctsGatewaySettingsValidatorBadgeChiefRoleValidationMessage, badgeCode),
                    RuleName = "ValidateNoDuplicateBadgeCodes"
                };
            }
        }

        private static IFailedValidationResult ValidateBadgeResponseQueue(BadgeConfiguration badgeConfiguration)
        {
            if (!string.IsNullOrEmpty(badgeConfiguration.BadgeCode) && string.IsNullOrEmpty(badgeConfiguration.ResponseMessageQueueName))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = string.Format(Resources.NctsGatewaySettingsValidatorBadgeResponseQueueValidationMessage, badgeConfiguration.BadgeCode),
                    RuleName = "ValidateBadgeResponseQueue"
                };
            }

            return null;
        }

        private static IFailedValidationResult ValidateBadgePassword(BadgeConfiguration badgeConfiguration)
        {
            // Validate that the password is not empty if they have specified a badge code.
            if (!string.IsNullOrEmpty(badgeConfiguration.BadgeCode) && string.IsNullOrEmpty(badgeConfiguration.Password))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = string.Format(Resources.NctsGatewaySettingsValidatorBadgePasswordValidationMessage, badgeConfiguration.BadgeCode),
                    RuleName = "ValidateBadgePassword"
                };
            }

            return null;
        }

        private static IFailedValidationResult ValidateBadgeLoginName(BadgeConfiguration badgeConfiguration)
        {
            // Validate that the login name is not empty if they have specified a badge code.
            if (!string.IsNullOrEmpty(badgeConfiguration.BadgeCode) && string.IsNullOrEmpty(badgeConfiguration.LoginName))
            {
                return new FailedValidationResult
                {
                    ErrorMessage = string.Format(Resources.NctsGatewaySettingsValidatorBadgeLoginNameValidationMessage, badgeConfiguration.BadgeCode),
                    RuleName = "ValidateBadgeLoginName"
                };
            }

            return null;
        }

        private static IFailedValidationResult ValidateProxyLogin(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have specified the application proxy correctly, if they have specified a proxy to use.
            if (string.IsNullOrEmpty(settingsToValidate.ProxyLoginName) != string.IsNullOrEmpty(settingsToValidate.ProxyPassword))
            {
                if (string.IsNullOrEmpty(settingsToValidate.ProxyLoginName))
                {
                    return new FailedValidationResult
                               {
                                   ErrorMessage = Resources.NctsGatewaySettingsApplicationProxyLoginNameNotSpecifiedMessage,
                                   RuleName = "ValidateProxyLoginMissingLoginName"
                               };
                }
                
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationProxyPasswordNotSpecifiedMessage,
                               RuleName = "ValidateProxyLoginMissingPassword"
                           };
            }

            return null;
        }

        private static IFailedValidationResult ValidateProxyPort(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have specified a valid proxy port if they have specified a value.
            if (settingsToValidate.ProxyPort < 0)
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationProxyPortBelowMinimumRangeMessage,
                               RuleName = "ValidateProxyPortLessThanMinimum"
                           };
            }

            if (settingsToValidate.ProxyPort > 65535)
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationProxyPortAboveMaximumRangeMessage,
                               RuleName = "ValidateProxyPortGreaterThanMaximum"
                           };
            }

            return null;
        }

        private static IFailedValidationResult ValidateProxyServerPopulated(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have populated the proxy server field if they have entered a value.
            if (string.IsNullOrEmpty(settingsToValidate.ProxyServer))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationProxyServerNotSpecifiedMessage,
                               RuleName = "ValidateProxyServerPopulated"
                           };
            }

            return null;
        }

        private static IFailedValidationResult ValidatePollInterval(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have specified a candidate polling interval if they have entered a value.
            if (settingsToValidate.PollInterval < 1)
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationPollingIntervalBelowMinimumRangeMessage,
                               RuleName = "ValidatePollIntervalLessThanMinimum"
                           };
            }

            if (settingsToValidate.PollInterval > 240)
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationPollingIntervalAboveMaximumRangeMessage,
                               RuleName = "ValidatePollIntervalGreaterThanMaximum"
                           };
            }

            return null;
        }

        private static IFailedValidationResult ValidateListeningQueue(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have entered a listening queue name.
            if (string.IsNullOrEmpty(settingsToValidate.OrchestrationEngineQueueName))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationListeningQueueNameNotSpecifiedMessage,
                               RuleName = "ValidateListeningQueue"
                           };
            }

            return null;
        }

        private static IFailedValidationResult ValidateWebServiceUri(NctsGatewaySettings settingsToValidate)
        {
            // Validate if they have entered a web service URI.
            if (string.IsNullOrEmpty(settingsToValidate.ChiefEdiWebServiceUri))
            {
                return new FailedValidationResult
                           {
                               ErrorMessage = Resources.NctsGatewaySettingsApplicationChiefWebServiceUriNotSpecifiedMessage,
                               RuleName = "ValidateWebServiceUri"
                           };
            }

            return null;
        }
        #endregion
    }
}
