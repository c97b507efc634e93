/*
 * Requires a service account: a null or empty user name or password gives a broken rule with one
 * resource message, and both present gives null.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class ServiceAccountRequiredInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if (string.IsNullOrEmpty(installationMetaData.ServiceAccountUserName) || string.IsNullOrEmpty(installationMetaData.ServiceAccountPassword))
            {
                return new BrokenValidationRule(nameof(ServiceAccountRequiredInstallationRule),
                new[] { Resources.ServiceAccountRequiredInstallationRuleErrorMessage });
            }

            return null;
        }
    }
}
