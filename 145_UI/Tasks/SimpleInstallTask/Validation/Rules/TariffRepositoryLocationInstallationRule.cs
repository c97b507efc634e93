/*
 * Checks that the installation data names a tariff repository, returning null when it is non-empty
 * and otherwise a broken rule keyed by this class's name with one resource error message.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class TariffRepositoryLocationInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if (!string.IsNullOrEmpty(installationMetaData.TariffRepository))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(TariffRepositoryLocationInstallationRule),
                new[] { Resources.TariffRepositoryLocationInstallationRuleErrorMessage });
        }
    }
}
