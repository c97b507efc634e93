/*
 * Supplies the set of installation rules to run against the metadata.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public interface IInstallationRuleFactory
    {
        IEnumerable<IInstallationRule> GetInstallationRules();
    }
}
