/*
 * Validates three kinds of CTC message (declarations, arrivals and unloading remarks) against one
 * rule set fetched from the lookup service. The constructor starts a 24-hour expiry timer and
 * registers the rules. Each tick clears the rule controller and sets m_ReFetchRules under
 * m_LockObject, and the next Validate call of any kind registers the rules again under that lock.
 * Each Validate converts its entity into an NCTS5 Helios DTO with ToHeliosContract and runs the
 * rules for a fixed context name. It keeps only error-severity results and turns each JSON message
 * into a HumanReadableErrorMessage.
 */
namespace CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.Ctc
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using CYRETIX.Common;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
	using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
	using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
	using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;
	using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.CacheService;
	using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
	using Newtonsoft.Json;

	public class CtcValidationController : ICtcValidationController
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IValidationRuleController m_RuleController;
		private readonly ITimerFactory m_TimerFactory;
		private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
		/// <summary>
		/// Set by ExpireCache and cleared by PopulateRuleControllerWithLatestValidationRules; all
		/// three Validate overloads check it.
		/// </summary>
		private bool m_ReFetchRules = false;

		private IWrappedTimer PollingTimer
		{
			get;
			set;
		}

		/// <summary>
		/// Guards the reload check and ExpireCache, so a tick cannot clear the controller while
		/// rules are being registered.
		/// </summary>
		private readonly object m_LockObject = new object();

		public CtcValidationController(
			IValidationRuleController ruleController,
			IServiceClientFactory serviceClientFactory,
			ITimerFactory timerFactory,
			ISequoiaEntityLookupService sequoiaEntityLookupService)
		{
			m_RuleController = ruleController;
			m_TimerFactory = timerFactory;
			m_SequoiaEntityLookupService = sequoiaEntityLookupService;

			var nonCachedServiceClientCacheServiceClient = serviceClientFactory.GetServiceClient<ICacheServiceClient>();
			// The first expiry comes a day after construction and then one comes every day; the
			// rules are loaded straight after the timer starts.
			this.StartValidationRulesCacheExpiryTimer(TimeSpan.FromHours(24));
			this.PopulateRuleControllerWithLatestValidationRules();
		}

		public IList<HumanReadableErrorMessage> Validate(ICtcDeclaration ctcDeclaration)
		{
			lock (m_LockObject)
			{
				// Whichever of the three Validate methods runs first after an expiry does the
				// reload; the others then find the flag cleared.
				if (m_ReFetchRules)
				{
					this.PopulateRuleControllerWithLatestValidationRules();
				}
			}

			Logger.Debug(x => x.Message("Invoking CtcDeclarationsMapper to MapCtcDeclaration for declaration matching LRN: {0}", ctcDeclaration.LocalReferenceNumber));
			// The rules run against the DTO, not against the entity itself.
			Ncts5DeclarationHeliosDto ctcDeclarationContract = ctcDeclaration.ToHeliosContract();
			// "SendDeclaration" selects this message's rules; arrivals use "SendArrival" and
			// unloading remarks use "SendUnloadingRemarks".
			var results = this.m_RuleController.RuleRunner.RunRules(ctcDeclarationContract, "SendDeclaration").BrokenValidationRules.Where(x => x.Severity == ValidationSeverity.Error).ToList();
			// Every broken rule's message must hold JSON for a HumanReadableErrorMessage, or
			// deserialisation throws.
			var errors = results.Select(validationResult => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(validationResult.Message)).ToList();
			if (results.Any())
			{
				return errors;
			}

			// On success, a new empty list is returned, never null.
			IList<HumanReadableErrorMessage> emptyErrors = new List<HumanReadableErrorMessage>();
			return emptyErrors;
		}

		public IList<HumanReadableErrorMessage> Validate(ICtcArrival ctcArrival)
		{
			lock(m_LockObject)
			{
				if(m_ReFetchRules)
				{
					PopulateRuleControllerWithLatestValidationRules();
				}
			}

			Logger.Debug(x=>x.Message("Invoking CtcArrivalMapper to MapCtcArrival for arrival matching Trader Reference: {0}", ctcArrival.TraderReference));
			Ncts5ArrivalHeliosDto ctcArrivalContract = ctcArrival.ToHeliosContract();
			// Same steps as the declaration overload, but with the arrival DTO and the
			// "SendArrival" rules.
			var results = this.m_RuleController.RuleRunner.RunRules(ctcArrivalContract, "SendArrival").BrokenValidationRules.Where(x => x.Severity == ValidationSeverity.Error).ToList();
			var errors = results.Select(validationResult => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(validationResult.Message)).ToList();
			if(results.Any())
			{
				return errors;
			}

			IList<HumanReadableErrorMessage> emptyErrors = new List<HumanReadableErrorMessage>();
			return emptyErrors;
		}

		public IList<HumanReadableErrorMessage> Validate(ICtcUnloadingRemarks ctcUnloadingRemarks)
		{
			lock (m_LockObject)
			{
				if (m_ReFetchRules)
				{
					PopulateRuleControllerWithLatestValidationRules();
				}
			}

			Logger.Debug(x => x.Message("Invoking CtcArrivalMapper to MapCtcArrival for arrival matching Trader Reference: {0}", ctcUnloadingRemarks.TraderReference));
			Ncts5UnloadingRemarksHeliosDto ctcArrivalContract = ctcUnloadingRemarks.ToHeliosContract();
			// Same steps again, with the unloading remarks DTO and the "SendUnloadingRemarks"
			// rules.
			var results = this.m_RuleController.RuleRunner.RunRules(ctcArrivalContract, "SendUnloadingRemarks").BrokenValidationRules.Where(x => x.Severity == ValidationSeverity.Error).ToList();
			var errors = results.Select(validationResult => JsonConvert.DeserializeObject<HumanReadableErrorMessage>(validationResult.Message)).ToList();
			if (results.Any())
			{
				return errors;
			}

			IList<HumanReadableErrorMessage> emptyErrors = new List<HumanReadableErrorMessage>();
			return emptyErrors;
		}

		private void PopulateRuleControllerWithLatestValidationRules()
		{
			Logger.Debug(x => x.Message(@"Registering validations rules"));
			// If the fetch or the registration throws, m_ReFetchRules keeps its value, so after an
			// expiry the next call tries again.
			var ctcValidationRules = this.m_SequoiaEntityLookupService.GetSingleLookup<ICtcValidationRulesLookup>(string.Empty);
			this.m_RuleController.RuleRepository.RegisterRules(ctcValidationRules.ValidationRules);
			m_ReFetchRules = false;
		}

		private void StartValidationRulesCacheExpiryTimer(TimeSpan timeSpan)
		{
			// Drops any previous timer, so only the new one raises Elapsed.
			StopTimer();
			Logger.Debug(x => x.Message(@"Starting timer to expire the validate rules cache every 24 hours"));
			this.PollingTimer = this.m_TimerFactory.GetTimer();
			// Elapsed runs with null state after timeSpan and then every timeSpan.
			this.PollingTimer.Start(this.Elapsed, null, timeSpan, timeSpan);
		}

		private void Elapsed(object state)
		{
			Logger.Debug(x => x.Message(@"About to expire validation rules cache"));
			ExpireCache();
		}

		private void ExpireCache()
		{
			lock (m_LockObject)
			{
				// Drops what the controller holds; the flag makes the next Validate register the
				// rules again.
				m_RuleController.Clear();
				m_ReFetchRules = true;
			}
		}

		private void StopTimer()
		{
			Logger.Debug(x => x.Message(@"Stopping timer"));
			// With no timer yet, as on the first start, the null-conditional call does nothing.
			PollingTimer?.Stop();
			PollingTimer = null;
		}
	}
}
