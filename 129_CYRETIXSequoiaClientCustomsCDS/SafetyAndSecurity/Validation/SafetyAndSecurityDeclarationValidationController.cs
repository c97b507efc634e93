/*
 * Loads the safety and security declaration rule set from the lookup service into a rule
 * controller, then runs those rules against a mapped declaration. Loading starts on a pool thread
 * at construction and is repeated on demand. m_ReFetchRules marks the loaded rules as absent or
 * stale. A cache-expired event clears the controller and sets that flag. Validate reloads under
 * m_LockObject before running rules whenever the flag is set. TearDown removes the event
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public class SafetyAndSecurityDeclarationValidationController:ISafetyAndSecurityDeclarationValidationController
    {
        private readonly IValidationRuleController m_RuleController;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Starts true so that the first Validate loads rules itself if the queued background load
        /// has not finished or has failed.
        /// </summary>
        private bool m_ReFetchRules = true;
        private readonly object m_LockObject = new object();
        private SubscriptionToken m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionToken;

        public SafetyAndSecurityDeclarationValidationController(IEventAggregator eventAggregator, ISequoiaEntityLookupService lookupService, IValidationRuleController ruleController, IThreadPoolWrapper threadPoolWrapper)
        {
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_RuleController = ruleController;
            BindEvents();
            // Loading is queued rather than run inline so that construction does not wait on the
            // lookup service; Validate still reloads on its own if this has not completed.
            threadPoolWrapper.QueueUserWorkItem(PopulateRuleControllerWithLatestValidationRules);
        }

        private void PopulateRuleControllerWithLatestValidationRules(object obj)
        {
            lock (m_LockObject)
            {
                // The flag is read again inside the lock, so a caller that waited while another
                // thread loaded does not register the rules a second time.
                if (m_ReFetchRules) RegisterLatestValidationRules();
            }
        }

        private void RegisterLatestValidationRules()
        {
            var rules = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationValidationRulesLookup>();
            // A missing lookup, an empty string, or a string shorter than 50 characters counts as
            // no rules. The flag stays set so the next Validate tries again, and the exception
            // reaches whichever caller triggered the load.
            if (rules == null || String.IsNullOrEmpty(rules.ValidationRules) || rules.ValidationRules.Length < 50)
            {
                m_ReFetchRules = true;
                Logger.Error("No rules retrieved by Lookup for ISafetyAndSecurityDeclarationValidationRulesLookup, unable to validate CTC entity.");
                throw new InvalidOperationException("Unable to retrieve safety and security validation rules");
            }
            m_RuleController.RuleRepository.RegisterRules(rules.ValidationRules);
            m_ReFetchRules = false;
        }

        private void BindEvents()
        {
            m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionToken = m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationValidationCacheExpiredEvent>()
                                                                                                       .Subscribe(ExpireCacheEventHandler);
        }

        private void ExpireCacheEventHandler(object obj)
        {
            // Clearing the controller and setting the flag makes the next Validate reload rules
            // from the lookup service before running them.
            m_RuleController.Clear();
            m_ReFetchRules = true;
        }

        public IList<IValidationResult> Validate(SafetyAndSecurityDeclarationHeliosDto heliosSafetyAndSecurityDeclaration, string purpose)
        {
            if (m_ReFetchRules) PopulateRuleControllerWithLatestValidationRules(null);
            return m_RuleController.RuleRunner.RunRules(heliosSafetyAndSecurityDeclaration, purpose).BrokenValidationRules;
        }

        public void TearDown()
        {
            if (m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<SafetyAndSecurityDeclarationValidationCacheExpiredEvent>()
                                 .Unsubscribe(m_SafetyAndSecurityDeclarationValidationCacheExpiredSubscriptionToken);
            }
        }
    }
}
