/*
 * Requires a data warehouse database file location only when a warehouse connection string is
 * given and the injected validator rejects it. Empty or accepted connection strings, or any
 * non-empty file location, give null.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaDataWarehouseDbFileLocationInstallationRule : IInstallationRule
    {
        private readonly IConnectionStringValidator m_ConnectionStringValidator;

        public SequoiaDataWarehouseDbFileLocationInstallationRule(IConnectionStringValidator connectionStringValidator)
        {
            m_ConnectionStringValidator = connectionStringValidator;
        }

        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // The connection string is checked for emptiness first, so the validator is never
            // called with a null or empty string; an accepted string needs no file location.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaWarehouseDbConfigurationConnectionString) ||
                m_ConnectionStringValidator.ValidateConnectionString(installationMetaData.SequoiaWarehouseDbConfigurationConnectionString))
            {
                return null;
            }

            // For example, a non-empty string that fails validation with an empty file location
            // reaches the broken rule below, while the same string with any location returns null.
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaWarehouseDbConfigurationFileLocation))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaDataWarehouseDbFileLocationInstallationRule),
                new[] { Resources.SequoiaDataWarehouseDbFileLocationInstallationRuleErrorMessage });
        }
    }
}
