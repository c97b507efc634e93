/*
 * Supplies installation rules by returning whatever the injected container resolves for
 * IInstallationRule, so which rules run, and in what order, depends on the container's
 * registrations.
 */
using CYRETIX.Sequoia.Server.Installer.Validation;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.SimpleInstallTask.Validation.Rules
{
    public class InstallationRuleFactory : IInstallationRuleFactory
    {
        private readonly IIocContainer m_Container;

        public InstallationRuleFactory(IIocContainer container)
        {
            m_Container = container;
        }

        public IEnumerable<IInstallationRule> GetInstallationRules()
        {
            return m_Container.ResolveAll<IInstallationRule>();
        }
    }
}
