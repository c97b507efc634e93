/*
 * Checks that the installation data names a document store location, returning null when it is
 * non-empty and otherwise a broken rule keyed by this class's name and carrying one resource error
 * message.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class DocumentStoreFileLocationInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if (!string.IsNullOrEmpty(installationMetaData.DocumentStoreLocation))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(DocumentStoreFileLocationInstallationRule),
                new[] { Resources.DocumentStoreFileLocationInstallationRuleErrorMessage });
        }
    }
}
