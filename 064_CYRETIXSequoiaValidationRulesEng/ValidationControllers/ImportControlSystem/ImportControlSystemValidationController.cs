/*
 * Validates import control system declarations against rules held in a shared rule controller, and
 * reloads those rules every 24 hours. The constructor starts the expiry timer and then loads the
 * rules from the lookup service. Each timer tick clears the controller and raises a refetch flag
 * under a lock. The next Validate call reloads the rules under the same lock, so no fetch happens
 * until a validation arrives. Validate then maps the declaration to a Helios contract and returns
 * the broken rules for the given context.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.ImportControlSystem
{
    /// <summary>
    /// Class ImportControlSystemValidationController.
    /// </summary>
    public class ImportControlSystemValidationController : IImportControlSystemValidationController
    {
        /// <summary>
        /// Static and shared by all instances. In a static initializer, GetCurrentMethod returns
        /// the type's static constructor, so DeclaringType names this class for the logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IValidationRuleController m_RuleController;
        private readonly ITimerFactory m_TimerFactory;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        /// <summary>
        /// Set by ExpireCache on the timer thread and read and cleared by Validate. Outside the
        /// constructor it is only touched while m_LockObject is held.
        /// </summary>
        private bool m_ReFetchRules;

        private IWrappedTimer PollingTimer { get; set; }

        /// <summary>
        /// Makes clearing the rules and raising the flag appear as one step to Validate, which
        /// reads the flag under the same lock.
        /// </summary>
        private readonly object m_LockObject = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportControlSystemValidationController" /> class.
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
        public ImportControlSystemValidationController(
            IValidationRuleController ruleController,
            IServiceClientFactory serviceClientFactory,
            ITimerFactory timerFactory,
            ISequoiaEntityLookupService sequoiaEntityLookupService)
        {
            m_RuleController = ruleController;
            m_TimerFactory = timerFactory;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;

            serviceClientFactory.GetServiceClient<ICacheServiceClient>();
            // The timer starts before the first load, so the first expiry comes one span after
            // construction.
            StartValidationRulesCacheExpiryTimer(TimeSpan.FromHours(24));

            PopulateRuleControllerWithLatestValidationRules();
        }

        /// <summary>
        /// Validates the specified import control system declaration.
        /// </summary>
        /// <param name="importControlSystemDeclaration">The import control system declaration.</param>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>
        /// IList{IValidationResult}.
        /// </returns>
        public IList<IValidationResult> Validate(IIcsDeclaration importControlSystemDeclaration, string validationContext)
		{
		    // Reloading under the lock means concurrent callers that find the flag set trigger
		    // only one fetch, because the first caller resets the flag before the others get in.
		    lock (m_LockObject)
		    {
		        if (m_ReFetchRules)
		        {
		            PopulateRuleControllerWithLatestValidationRules();
		        }
		    }
            
            Logger.Debug(x => x.Message("Mapping Import Control System declaration to Helios Contract for declaration matching LRN: {0}", importControlSystemDeclaration.LocalReferenceNumber));
            // The rule runner works on the mapped contract rather than on the domain declaration.
            var heliosContract = IcsDeclarationHeliosDtoMapper.ToHeliosContract(importControlSystemDeclaration);

            Logger.Debug(x => x.Message("Invoking RuleRunner to RunRules for validation context: {0}", validationContext));
            // Only the broken rules from the run result are returned to the caller.
            return m_RuleController.RuleRunner.RunRules(heliosContract, validationContext).BrokenValidationRules;
        }


        /// <summary>
        /// initialises the validation rules.
        /// </summary>
        private void PopulateRuleControllerWithLatestValidationRules()
        {
            Logger.Debug(x => x.Message("Registering validations rules"));
            // Fetches the rules lookup entry from the lookup service on every call; this class
            // does not cache it anywhere.
            var rules =
                m_SequoiaEntityLookupService.GetSingleLookup<IIcsDeclarationValidationRulesLookup>(
                    string.Empty);

            m_RuleController.RuleRepository.RegisterRules(rules.ValidationRules);

		    // Reset only after registration returns. If the lookup or registration throws, the
		    // flag stays set and the next Validate tries again.
		    m_ReFetchRules = false;
        }

        /// <summary>
        /// Starts the validation rules cache expiry timer.
        /// </summary>
        private void StartValidationRulesCacheExpiryTimer(TimeSpan timeSpan)
        {
            // Drops any earlier timer so that only one timer fires. On the first call PollingTimer
            // is still null, so the null-conditional makes the stop a no-op.
            StopTimer();
            
            Logger.Debug(x => x.Message("Starting timer to expire the validate rules cache every 24 hours"));
            PollingTimer = m_TimerFactory.GetTimer();
            // The same span is passed as both timing arguments, so the expiry repeats every span.
            // The state argument is null, and Elapsed ignores it.
            PollingTimer.Start(Elapsed, null, timeSpan, timeSpan);
        }

        /// <summary>
        /// Timer callback. It only marks the rules as stale, leaving the actual reload to the next
        /// Validate call.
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
                // Rules are cleared before the flag is raised, so until the reload the controller
                // holds no rules.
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
