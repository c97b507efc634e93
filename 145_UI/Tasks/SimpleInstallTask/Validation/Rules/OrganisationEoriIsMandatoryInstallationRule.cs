/*
 * Makes the organisation EORI mandatory: a non-empty value yields null, while a null or empty
 * value yields a broken rule keyed by this class's name and carrying one resource error message.
 */
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class OrganisationEoriIsMandatoryInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            if(!string.IsNullOrEmpty(installationMetaData.OrganisationEori))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(OrganisationEoriIsMandatoryInstallationRule),
                new[] { Resources.OrganisationEoriIsMandatoryInstallationRuleErrorMessage });
        }
    }
}
