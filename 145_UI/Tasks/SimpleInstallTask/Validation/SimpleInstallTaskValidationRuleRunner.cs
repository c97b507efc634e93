/*
 * Validates installation data by running each rule the factory returns and keeping only the
 * non-null results, so the list holds broken rules alone and an empty list means the data passed.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules;
using CYRETIX.Sequoia.Server.Installer.Validation;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation
{
    public class SimpleInstallTaskValidationRuleRunner : ISimpleInstallTaskValidationRuleRunner
    {
        private readonly InstallationRuleFactory m_InstallationRuleFactory;

        public SimpleInstallTaskValidationRuleRunner(InstallationRuleFactory installationRuleFactory)
        {
            m_InstallationRuleFactory = installationRuleFactory;
        }

        public IList<IBrokenValidationRule> Validate(IInstallationMetaData dataToValidate)
        {
            // ToList forces the query, so each returned rule runs once per call against the same
            // data, in the factory's order.
            return m_InstallationRuleFactory.GetInstallationRules().Select(x => x.ExecuteRule(dataToValidate)).Where(installationRule => installationRule != null).ToList();
        }
    }
}
