/*
 * One validation check over installation metadata, returning an IBrokenValidationRule.
 */
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public interface IInstallationRule
    {
        IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData);
    }
}
