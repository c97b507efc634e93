/*
 * Checks that the service account password and its confirmation agree, but only once both a user
 * name and a password are present.
 */
using System;
using System.Security.Principal;
using CYRETIX.Sequoia.Common.Configuration;
using CYRETIX.Sequoia.Server.Installer.Properties;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class ServiceAccountPasswordsMatchInstallationRule : IInstallationRule
    {
        public IBrokenValidationRule ExecuteRule(IInstallationMetaData installationMetaData)
        {
            // Missing credentials are not judged here, so an empty user name or password returns
            // null before any comparison.
            if (string.IsNullOrEmpty(installationMetaData.ServiceAccountUserName))
            {
                return null;
            }

            if (string.IsNullOrEmpty(installationMetaData.ServiceAccountPassword))
            {
                return null;
            }

            // The comparison is case-sensitive under invariant culture rules; a null confirmation
            // makes Equals return false, so "secret" against null or "Secret" yields the broken
            // rule.
            if (installationMetaData.ServiceAccountPassword.Equals(installationMetaData.ServiceAccountPasswordConfirmation, StringComparison.InvariantCulture))
            {
                return null;
            }

            return new BrokenValidationRule(nameof(ServiceAccountPasswordsMatchInstallationRule), new[] { Resources.ServiceAccountPasswordsMatchInstallationRuleErrorMessage });
        }
    }
}
