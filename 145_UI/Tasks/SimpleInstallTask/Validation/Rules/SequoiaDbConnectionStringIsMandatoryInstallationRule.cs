/*
 * Makes the main database connection string mandatory, returning null when it is non-empty and
 * otherwise a broken rule keyed by this class's name and carrying one resource error message for
 * display.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaDbConnectionStringIsMandatoryInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaDbConnectionStringIsMandatoryInstallationRule),
                new[] { Resources.SequoiaDbConnectionStringIsMandatoryInstallationRuleErrorMessage });
        }
    }
}
