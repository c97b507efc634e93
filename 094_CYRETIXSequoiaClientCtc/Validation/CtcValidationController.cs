#region Namespaces

using System;
using System.Collections.Generic;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;

using Microsoft.Practices.Composite.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Ctc.Validation
{
    /// <summary>
    /// Responsible for Validation of HELIOS CTC DTOs
    /// </summary>
    public class CtcValidationController : ICtcValidationController
    {
        #region Logger

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        private readonly IValidationRuleController m_RuleController;

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// Indicates whether latest validation rules should be re-fetched
        /// </summary>
        private bool m_ReFetchRules = true;

        /// <summary>
        /// Lets one load of the rules run at a time (the constructor starts one in the background, Validate may start another)
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// Subscription token used for unbidning from event's subscription
        /// </summary>
        private SubscriptionToken m_CtcDeclarationValidationCacheExpiredSubscriptionToken;

        /// <summary>
        /// Ctcs the declaration validation controller.
        /// </summary>
        /// <param name="ruleController">The rule controller.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <param name="eventAggregator">Event Aggregator</param>
        /// <param name="threadPoolWrapper">The thread pool wrapper</param>
        public CtcValidationController(IValidationRuleController ruleController,
            ISequoiaEntityLookupService lookupService,
            IEventAggregator eventAggregator,
            IThreadPoolWrapper threadPoolWrapper)
        {
            m_RuleController = ruleController;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;

            BindEvents();

            threadPoolWrapper.QueueUserWorkItem(PopulateRuleControllerWithLatestValidationRules);
        }

        /// <summary>
        /// Validates the Helios CTC Declaration.
        /// </summary>
        /// <param name="heliosCtcDeclaration">The Helios CTC Declaration to be validated.</param>
        /// <param name="purpose">String id defining for what 'pupose' validation rules should be selected.</param>
        /// <returns>Returns a collection of <see cref="IValidationResult"/>. </returns>
        public IList<IValidationResult> Validate(Ncts5DeclarationHeliosDto heliosCtcDeclaration, string purpose)
        {
            if (m_ReFetchRules)
            {
                PopulateRuleControllerWithLatestValidationRules(null);
            }

            return m_RuleController.RuleRunner.RunRules(heliosCtcDeclaration, purpose).BrokenValidationRules;
        }

        /// <summary>
        /// Validates the Helios CTC Arrival.
        /// </summary>
        /// <param name="heliosCtcArrival">The Helios CTC Arrival to be validated.</param>
        /// <param name="purpose">String id defining for what 'pupose' validation rules should be selected.</param>
        /// <returns>
        /// Returns a collection of <see cref="IValidationResult" />.
        /// </returns>
        public IList<IValidationResult> Validate(Ncts5ArrivalHeliosDto heliosCtcArrival, string purpose)
        {
            if (m_ReFetchRules)
            {
                PopulateRuleControllerWithLatestValidationRules(null);
            }

            return m_RuleController.RuleRunner.RunRules(heliosCtcArrival, purpose).BrokenValidationRules;
        }

        /// <summary>
        /// Validates the Helios CTC UnloadingRemarks.
        /// </summary>
        /// <param name="heliosCtcUnloadingRemarks">The Helios CTC UnloadingRemarks to be validated.</param>
        /// <param name="purpose">String id defining for what 'pupose' validation rules should be selected.</param>
        /// <returns>
        /// Returns a collection of <see cref="IValidationResult" />.
        /// </returns>
        public IList<IValidationResult> Validate(Ncts5UnloadingRemarksHeliosDto heliosCtcUnloadingRemarks, string purpose)
        {
            if (m_ReFetchRules)
            {
                PopulateRuleControllerWithLatestValidationRules(null);
            }

            return m_RuleController.RuleRunner.RunRules(heliosCtcUnloadingRemarks, purpose).BrokenValidationRules;
        }

        /// <summary>
        /// Tear down all the events subscriptions created. (which are static and keep referencing <see cref="CtcValidationController"/>)
        /// </summary>
        public void TearDown()
        {
            if (m_CtcDeclarationValidationCacheExpiredSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CtcValidationCacheExpiredEvent>().Unsubscribe(m_CtcDeclarationValidationCacheExpiredSubscriptionToken);
            }
        }

        #region Private methods

        private void PopulateRuleControllerWithLatestValidationRules(object obj)
        {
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
            var ctcValidationRuleResult = m_LookupService.GetSingleLookup<ICtcValidationRulesLookup>(string.Empty);
            // only check for minimal length -> this will allow to perform tests against the actual rule-lookup as well -> which can not be stored in the source code..(because of javascript code)
            if (string.IsNullOrEmpty(ctcValidationRuleResult?.ValidationRules) || ctcValidationRuleResult.ValidationRules.Length < 50)
            {
            	m_ReFetchRules = true;
                Logger.Error("No rules retrieved by Lookup for ICtcValidationRulesLookup, unable to validate CTC entity.");
                throw new InvalidOperationException("Unable to retrieve CTC validation rules");
            }

            m_RuleController.RuleRepository.RegisterRules(ctcValidationRuleResult.ValidationRules);
            m_ReFetchRules = false;
        }

        private void BindEvents()
        {
            m_CtcDeclarationValidationCacheExpiredSubscriptionToken = m_EventAggregator.GetEvent<CtcValidationCacheExpiredEvent>().Subscribe(ExpireCacheEventHandler);
        }

        private void ExpireCacheEventHandler(object obj)
        {
            m_RuleController.Clear();
            m_ReFetchRules = true;
        }
        #endregion
    }
}
