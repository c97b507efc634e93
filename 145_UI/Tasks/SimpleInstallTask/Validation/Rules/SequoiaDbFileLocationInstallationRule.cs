/*
 * Requires a main database file location only when a connection string is given and the injected
 * validator rejects it. An empty or accepted connection string, or any non-empty file location,
 * gives null.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaDbFileLocationInstallationRule : IInstallationRule
    {
        private readonly IConnectionStringValidator m_ConnectionStringValidator;

        public SequoiaDbFileLocationInstallationRule(IConnectionStringValidator connectionStringValidator)
        {
            m_ConnectionStringValidator = connectionStringValidator;
        }

        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // Emptiness is tested first, so the validator only ever receives a non-empty string;
            // an accepted string needs no file location.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationConnectionString) || 
                m_ConnectionStringValidator.ValidateConnectionString(installationMetaData.SequoiaDbConfigurationConnectionString))
            {
                return null;
            }

            // Example: a non-empty string that fails validation with an empty file location falls
            // through to the broken rule.
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationFileLocation))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaDbFileLocationInstallationRule),
                new[] { Resources.SequoiaDbFileLocationInstallationRuleErrorMessage });
        }
    }
}
