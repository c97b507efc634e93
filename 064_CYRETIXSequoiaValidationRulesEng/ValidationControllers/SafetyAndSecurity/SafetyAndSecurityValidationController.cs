/*
 * Validates safety and security declarations using rules from the lookup service, held in a rule
 * controller that is reset every 24 hours. On construction it starts a repeating timer and then
 * registers the current rules. Each timer callback clears the controller and sets a refetch flag
 * inside a lock. Validate checks that flag under the same lock and re-registers the rules before
 * running. It then converts the declaration to a Helios contract, runs the rules for the named
 * context and returns only the broken ones.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.SafetyAndSecurity
{
    /// <summary>
    /// Class SafetyAndSecurityValidationController.
    /// </summary>
    public class SafetyAndSecurityValidationController : ISafetyAndSecurityValidationController
    {
        /// <summary>
        /// One logger per type, named from the declaring type of the static constructor that runs
        /// this initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IValidationRuleController m_RuleController;
        private readonly ITimerFactory m_TimerFactory;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Shared between the timer callback and Validate, and guarded by m_LockObject after
        /// construction. When true, the controller has been cleared and must be repopulated before
        /// the next run.
        /// </summary>
        private bool m_ReFetchRules;

        private IWrappedTimer PollingTimer { get; set; }

        /// <summary>
        /// Guards the pair of clearing the controller and setting m_ReFetchRules against the
        /// check-and-reload in Validate.
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="SafetyAndSecurityValidationController" /> class.
        /// </summary>
        /// <param name="ruleController">
        /// The rule controller.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        /// <param name="timerFactory">
        /// The timer factory.
        /// </param>
        /// <param name="sequoiaEntityLookupService">
        /// The sequoia entity lookup service.
        /// </param>
        public SafetyAndSecurityValidationController(
            IValidationRuleController ruleController,
            IServiceClientFactory serviceClientFactory,
            ITimerFactory timerFactory,
            ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_RuleController = ruleController;
            m_TimerFactory = timerFactory;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;

            serviceClientFactory.GetServiceClient<ICacheServiceClient>();
            // The timer is started first and the rules are loaded afterwards. An exception from
            // the load still escapes the constructor.
            StartValidationRulesCacheExpiryTimer(TimeSpan.FromHours(24));

            PopulateRuleControllerWithLatestValidationRules();
        }

        /// <summary>
        /// Validates the specified safety and security declaration.
        /// </summary>
        /// <param name="safetyAndSecurityDeclaration">The safety and security declaration.</param>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>
        /// IList{IValidationResult}.
        /// </returns>
        public IList<IValidationResult> Validate(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration, string validationContext)
		{
		    // Only the reload is locked. If several threads see the flag together, the first
		    // reloads and resets it, so the others skip the fetch.
		    lock (m_LockObject)
		    {
		        if (m_ReFetchRules)
		        {
		            PopulateRuleControllerWithLatestValidationRules();
		        }
		    }
            
            Logger.Debug(x => x.Message("Mapping Safety And Security Declaration to Helios Contract for declaration matching LRN: {0}", safetyAndSecurityDeclaration.LocalReferenceNumber));
            // Converts the domain declaration into the contract type that RunRules expects.
            var heliosContract = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(safetyAndSecurityDeclaration);

            Logger.Debug(x => x.Message("Invoking RuleRunner to RunRules for validation context: {0}", validationContext));
            // The run result is reduced to its broken rules. The context string is passed through
            // unchanged.
            return m_RuleController.RuleRunner.RunRules(heliosContract, validationContext).BrokenValidationRules;
        }


        /// <summary>
        /// initialises the validation rules.
        /// </summary>
        private void PopulateRuleControllerWithLatestValidationRules()
        {
            Logger.Debug(x => x.Message("Registering validations rules"));
            // Asks the lookup service for the safety and security rules lookup on each load.
            var rules =
                m_SequoiaEntityLookupService.GetSingleLookup<ISafetyAndSecurityDeclarationValidationRulesLookup>(
                    string.Empty);

            m_RuleController.RuleRepository.RegisterRules(rules.ValidationRules);

		    // Reached only when registration succeeds. An exception leaves the flag as it was, so
		    // an expired cache keeps retrying on later validations.
		    m_ReFetchRules = false;
        }

        /// <summary>
        /// Starts the validation rules cache expiry timer.
        /// </summary>
        private void StartValidationRulesCacheExpiryTimer(TimeSpan timeSpan)
        {
            // Stops and discards any previous timer first, so only one timer fires. The
            // null-conditional skips this when no timer exists yet.
            StopTimer();
            
            Logger.Debug(x => x.Message("Starting timer to expire the validate rules cache every 24 hours"));
            PollingTimer = m_TimerFactory.GetTimer();
            // The span serves as both timing arguments, so the callback keeps repeating at that
            // interval. The null state is never used.
            PollingTimer.Start(Elapsed, null, timeSpan, timeSpan);
        }

        /// <summary>
        /// Runs on each tick of the timer and just marks the cache as expired.
        /// </summary>
        private void Elapsed(object state)
        {
            Logger.Debug(x => x.Message("About to expire validation rules cache"));
            ExpireCache();
        }

        /// <summary>
        /// Expires the validation rules cache.
        /// </summary>
        private void ExpireCache()
        {
            lock (m_LockObject)
            {
                // The controller is emptied now, but refilling waits for the next Validate, which
                // sees the flag set in the same locked block.
                m_RuleController.Clear();
                m_ReFetchRules = true;
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        private void StopTimer()
        {
            Logger.Debug(x => x.Message("Stopping timer"));
            PollingTimer?.Stop();
			PollingTimer = null;
		}

	}
}
