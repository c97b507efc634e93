/*
 * Keeps the rule controller loaded with the current declaration validation rules and runs them
 * against a declaration on request. The constructor subscribes to the cache-expired event and
 * queues a first load on a thread-pool thread, so rules are usually ready before the first call.
 * When that event fires, the rules are cleared and a flag is raised. The next Validate call then
 * reloads them on the caller's thread. Loads are serialised by a lock and re-check the flag, so a
 * queued load and a Validate call arriving together register the rules once.
 */
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation
{
    using System.Collections.Generic;

    public class CdsDeclarationValidationController : ICdsDeclarationValidationController
    {
        private readonly IValidationRuleController m_RuleController;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;

        private bool m_ReFetchRules = true;
        private readonly object m_LockObject = new object();
        private SubscriptionToken m_CdsDeclarationValidationCacheExpiredSubscriptionToken;

        public CdsDeclarationValidationController(
            IValidationRuleController ruleController,
            ISequoiaEntityLookupService lookupService,
            IThreadPoolWrapper threadPoolWrapper,
            IEventAggregator eventAggregator)
        {
            m_RuleController = ruleController;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;

            BindEvents();

            // The thread-pool callback shape is why the loader takes an unused object argument.
            // Validate passes null for the same reason.
            threadPoolWrapper.QueueUserWorkItem(PopulateRuleControllerWithLatestValidationRules);
        }

        public IList<IValidationResult> Validate(HeliosCdsDeclaration heliosCdsDeclaration, string internalDeclarationType)
        {
            // A cheap check outside the lock. The loader re-checks it under the lock, so a load
            // finished by another thread is not repeated.
            if (m_ReFetchRules)
            {
                PopulateRuleControllerWithLatestValidationRules(null);
            }

            var ruleRunner = m_RuleController.RuleRunner;

            // Only the broken rules are returned. An empty list means the declaration passed every
            // registered rule for that internal declaration type.
            return ruleRunner.RunRules(heliosCdsDeclaration, internalDeclarationType).BrokenValidationRules;
        }

        private void BindEvents()
        {
            m_CdsDeclarationValidationCacheExpiredSubscriptionToken = m_EventAggregator.GetEvent<CdsDeclarationValidationCacheExpiredEvent>().Subscribe(ExpireCacheEventHandler);
        }

        private void ExpireCacheEventHandler(object obj)
        {
            // The rules are cleared first, then the flag is set. This means the next Validate
            // fetches a fresh set rather than adding to the old one.
            m_RuleController.Clear();

            m_ReFetchRules = true;
        }

        private void PopulateRuleControllerWithLatestValidationRules(object obj)
        {
            // Both the queued start-up load and Validate can reach this point at the same time.
            // The lock plus the flag test inside it lets only the first one fetch.
            lock (m_LockObject)
            {
                if (m_ReFetchRules)
                {
                    RegisterLatestValidationRules();
                }
            }
        }

        private void RegisterLatestValidationRules()
        {
            var cdsDeclarationValidationRulesLookup = m_LookupService.GetSingleLookup<ICdsDeclarationValidationRulesLookup>();

            m_RuleController.RuleRepository.RegisterRules(cdsDeclarationValidationRulesLookup.ValidationRules);

            // The flag is cleared only after registration succeeds. If the lookup or registration
            // throws, the flag stays set and the next Validate tries again.
            m_ReFetchRules = false;
        }
    }
}
