/*
 * Loads the declaration validation rules from a lookup into a rule controller, then runs them
 * against mapped declaration DTOs and returns the rules they break. The shared flag m_ReFetchRules
 * decides when the rules must be reloaded. It starts true, is set true again when a cache-expired
 * event arrives, and becomes false only after a successful registration. Loading starts on the
 * thread pool at construction, and Validate repeats it synchronously whenever the flag is still
 * set. TearDown removes the event subscription.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using System;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    public class IcsDeclarationValidationController : IIcsDeclarationValidationController
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IValidationRuleController m_RuleController;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Starting true means a Validate call that arrives before the background load finishes
        /// loads the rules itself.
        /// </summary>
        private bool m_ReFetchRules = true;
        private readonly object m_LockObject = new object();
        private SubscriptionToken m_IcsDeclarationValidationCacheExpiredSubscriptionToken;

        public IcsDeclarationValidationController(IEventAggregator eventAggregator, ISequoiaEntityLookupService lookupService, IValidationRuleController ruleController, IThreadPoolWrapper threadPoolWrapper)
        {
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_RuleController = ruleController;
            BindEvents();
            // The load runs in the background so that the first validation usually finds the rules
            // already registered.
            threadPoolWrapper.QueueUserWorkItem(PopulateRuleControllerWithLatestValidationRules);
        }

        private void BindEvents()
        {
            m_IcsDeclarationValidationCacheExpiredSubscriptionToken = m_EventAggregator.GetEvent<IcsDeclarationValidationCacheExpiredEvent>().Subscribe(ExpireCacheEventHandler);
        }

        private void ExpireCacheEventHandler(object obj)
        {
            // Clearing the rules and then raising the flag makes the next Validate register a
            // fresh set from the lookup.
            m_RuleController.Clear();
            m_ReFetchRules = true;
        }

        public IList<IValidationResult> Validate(IcsDeclarationHeliosDto heliosIcsDeclaration, string purpose)
        {
            if (m_ReFetchRules)
            {
                // The load runs synchronously here, so any InvalidOperationException from a failed
                // lookup surfaces from Validate.
                PopulateRuleControllerWithLatestValidationRules(null);
            }
            // Only the broken rules are returned, so an empty list means the declaration passed
            // every rule for this purpose.
            return m_RuleController.RuleRunner.RunRules(heliosIcsDeclaration, purpose).BrokenValidationRules;
        }

        public void TearDown()
        {
            if (m_IcsDeclarationValidationCacheExpiredSubscriptionToken != null)
                m_EventAggregator.GetEvent<IcsDeclarationValidationCacheExpiredEvent>().Unsubscribe(m_IcsDeclarationValidationCacheExpiredSubscriptionToken);
        }

        private void PopulateRuleControllerWithLatestValidationRules(object obj)
        {
            // The lock and the re-check of the flag mean that when the background load and
            // Validate race, the second caller to enter skips registering.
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
            IIcsDeclarationValidationRulesLookup lookup = m_LookupService.GetSingleLookup<IIcsDeclarationValidationRulesLookup>(string.Empty);
            // A missing lookup, an empty rules string, or one shorter than 50 characters all count
            // as no rules.
            if (string.IsNullOrEmpty(lookup?.ValidationRules) || lookup.ValidationRules.Length < 50)
            {
                // The flag stays set, so the next Validate tries the lookup again.
                m_ReFetchRules = true;
                Logger.Error("No rules retrieved by Lookup for IIcsDeclarationValidationRulesLookup, unable to validate Icsdeclaration entity.");
                throw new InvalidOperationException("Unable to retrieve Icsdeclaration validation rules");
            }
            m_RuleController.RuleRepository.RegisterRules(lookup.ValidationRules);
            // The flag is cleared only after RegisterRules returns without throwing.
            m_ReFetchRules = false;
        }
    }
}
