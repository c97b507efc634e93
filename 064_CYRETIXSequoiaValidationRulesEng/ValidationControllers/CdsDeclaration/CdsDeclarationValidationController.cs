/*
 * Validates CDS declarations against rules fetched from the lookup service. The constructor starts
 * a 24-hour timer and registers the rules in the rule controller's repository. Each tick clears
 * the controller and sets m_ReFetchRules, and the next Validate registers the rules again under
 * m_LockObject before running them. Validate maps the declaration, runs the rules for its internal
 * declaration type code, keeps only error-severity results and turns each JSON message into a
 * HumanReadableErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration
{
    public class CdsDeclarationValidationController : ICdsDeclarationValidationController
    {
        private readonly IValidationRuleController m_RuleController;
        private readonly object m_LockObject = new object();
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ITimerFactory m_TimerFactory;
        private readonly IHeliosCdsDeclarationsMapper m_CdsDeclarationsMapper;
        /// <summary>
        /// Set by ExpireCache on a tick and cleared once the rules are registered again; outside
        /// the constructor it is read and written under m_LockObject.
        /// </summary>
        private bool m_ReFetchRules;
        private IWrappedTimer PollingTimer { get; set; }

        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public CdsDeclarationValidationController(IValidationRuleController ruleController,
            IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService,
            ITimerFactory timerFactory, IHeliosCdsDeclarationsMapper cdsDeclarationsMapper)
        {
            m_RuleController = ruleController;
            m_LookupService = lookupService;
            m_TimerFactory = timerFactory;
            m_CdsDeclarationsMapper = cdsDeclarationsMapper;
            serviceClientFactory.GetServiceClient<ICacheServiceClient>();

            // The due time and the period are both 24 hours, so the first expiry comes a day after
            // construction.
            StartValidationRulesCacheExpiryTimer(TimeSpan.FromHours(24));
            PopulateRuleControllerWithLatestValidationRules();
        }

        public IList<HumanReadableErrorMessage> Validate(ICdsDeclaration heliosCdsDeclaration)
        {
            lock (m_LockObject)
            {
                // ExpireCache takes the same lock, so a tick cannot clear the controller while the
                // rules are being registered here.
                if (m_ReFetchRules)
                {
                    PopulateRuleControllerWithLatestValidationRules();
                }
            }

            Logger.Debug(x => x.Message("Invoking CdsDeclarationsMapper to MapCdsDeclaration for declaration matching LRN: {0}",
                    heliosCdsDeclaration.LocalReferenceNumber));
            var cdsDeclaration = m_CdsDeclarationsMapper.MapCdsDeclaration(heliosCdsDeclaration);

            Logger.Debug(x =>
                x.Message(
                    "Invoking validation rule runner to run rules for declaration matching LRN: {0}",
                    heliosCdsDeclaration.LocalReferenceNumber));
            // The rules are selected by the declaration's internal type code; results of any
            // severity other than Error are dropped, so only errors reach the caller.
            var brokenValidationRules = m_RuleController.RuleRunner.RunRules(cdsDeclaration,
                heliosCdsDeclaration.InternalDeclarationType.Code)
                .BrokenValidationRules
                .Where(x => x.Severity == ValidationSeverity.Error)
                .ToList();
            {
                // Each broken rule's message must hold JSON for a HumanReadableErrorMessage, or
                // JsonConvert throws.
                var humanReadableErrorMessages = brokenValidationRules.Select(validationResult =>
                    JsonConvert.DeserializeObject<HumanReadableErrorMessage>(validationResult.Message)).ToList();
                if (brokenValidationRules.Any())
                {
                    return humanReadableErrorMessages;
                }
            }

            // With no errors, a new empty list is returned, never null.
            IList<HumanReadableErrorMessage> humanReadableErrorMessagesValid = new List<HumanReadableErrorMessage>();
            return humanReadableErrorMessagesValid;
        }

        private void PopulateRuleControllerWithLatestValidationRules()
        {
            Logger.Debug(x => x.Message("Registering validations rules"));

            var rules = m_LookupService.GetSingleLookup<ICdsDeclarationValidationRulesLookup>(string.Empty);

            // The flag is cleared only after the fetch and the registration succeed, so if either
            // throws the flag stays as it was and a later Validate tries again.
            m_RuleController.RuleRepository.RegisterRules(rules.ValidationRules);

            m_ReFetchRules = false;
        }

        private void StartValidationRulesCacheExpiryTimer(TimeSpan timeSpan)
        {
            // Drops any earlier timer first, so this controller keeps a single one.
            StopTimer();

            Logger.Debug(x => x.Message("Starting timer to expire the validate rules cache every 24 hours"));

            PollingTimer = m_TimerFactory.GetTimer();
            // Elapsed is called with null state, first after timeSpan and then every timeSpan.
            PollingTimer.Start(Elapsed, null, timeSpan, timeSpan);
        }

        private void Elapsed(object state)
        {
            Logger.Debug(x => x.Message("About to expire validation rules cache"));
            ExpireCache();
        }


        private void StopTimer()
        {
            Logger.Debug(x => x.Message("Stopping timer"));

            if (PollingTimer != null)
            {
                PollingTimer.Stop();
                PollingTimer = null;
            }
        }

        private void ExpireCache()
        {
            lock (m_LockObject)
            {
                // Clearing drops the loaded rules; the flag makes the next Validate register them
                // afresh.
                m_RuleController.Clear();
                m_ReFetchRules = true;
            }
        }
    }
}
