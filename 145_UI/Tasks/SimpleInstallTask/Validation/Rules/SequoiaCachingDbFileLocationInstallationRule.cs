/*
 * Requires a caching database file location only when a caching connection string is given and the
 * injected validator rejects it. In every other case the rule returns null.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaCachingDbFileLocationInstallationRule : IInstallationRule
    {
        private readonly IConnectionStringValidator m_ConnectionStringValidator;

        public SequoiaCachingDbFileLocationInstallationRule(IConnectionStringValidator connectionStringValidator)
        {
            m_ConnectionStringValidator = connectionStringValidator;
        }

        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // An empty connection string ends the check here because this rule only judges strings
            // that are present, and a string the validator accepts needs no file location.
            if (string.IsNullOrEmpty(installationMetaData.SequoiaCachingConnectionString) ||
                m_ConnectionStringValidator.ValidateConnectionString(installationMetaData.SequoiaCachingConnectionString))
            {
                return null;
            }

            // For example, a non-empty string that fails validation passes when any non-empty file
            // location is set, and fails with an empty location.
            if (!string.IsNullOrEmpty(installationMetaData.SequoiaCachingFileLocation))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaCachingDbFileLocationInstallationRule),
                new[] { Resources.SequoiaCachingDbFileLocationInstallationRuleErrorMessage });
        }
    }
}
