/*
 * Requires a backup file location only when configuration backup is switched on; with backup off,
 * or with a non-empty location, the rule returns null, otherwise a broken rule.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class SequoiaDbBackupLocationRequiredInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // Backup being off short-circuits the check, so an empty location is accepted whenever
            // no backup is requested.
            if (!installationMetaData.SequoiaDbConfigurationBackup)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(installationMetaData.SequoiaDbConfigurationBackupFileLocation))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(SequoiaDbBackupLocationRequiredInstallationRule),
                new[] { Resources.SequoiaDbBackupLocationRequiredInstallationRuleErrorMessage });
        }
    }
}
