/*
 * Makes the data warehouse database connection string mandatory, returning null when it is
 * non-empty and otherwise a broken rule keyed by this class's name and carrying one resource error
 * message for display.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaDataWarehouseDbConnectionStringIsMandatoryInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaDataWarehouseDbConnectionStringIsMandatoryInstallationRule),
                new[] { Resources.SequoiaDataWarehouseDbConnectionStringIsMandatoryInstallationRuleErrorMessage });
        }
    }
}
