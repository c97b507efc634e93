/*
 * Requires a server IP address only when a DNS entry is to be assigned for the server.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaServerIpAddressIsMandatoryInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // With DNS assignment off the IP address is not needed, so an empty value is accepted.
            if (!installationMetaData.AssignSequoiaServerDnsEntry)
            {
                return null;
            }

            // When DNS assignment is on, any non-empty IP address passes; its format is not
            // checked here.
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaServerIpAddress))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaServerIpAddressIsMandatoryInstallationRule),
                new[] { Resources.SequoiaServerIpAddressIsMandatoryInstallationRuleErrorMessage });
        }
    }
}
