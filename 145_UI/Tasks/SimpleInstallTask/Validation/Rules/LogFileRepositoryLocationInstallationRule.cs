/*
 * Checks that the installation data names a log file repository, returning null when it is
 * non-empty and otherwise a broken rule keyed by this class's name with one resource error
 * message.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class LogFileRepositoryLocationInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if(!string.IsNullOrEmpty(installationMetaData.LogFileRepository))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(LogFileRepositoryLocationInstallationRule),
                new[] {Resources.LogFileRepositoryLocationInstallationRuleErrorMessage});
        }
    }
}
