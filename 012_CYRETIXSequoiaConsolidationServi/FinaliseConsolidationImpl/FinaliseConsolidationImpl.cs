/*
 * Finalises a consolidation, either directly or by handing it to an orchestration workflow, chosen
 * by a date-valued client setting. When that date has passed, the stored consolidation is checked,
 * moved to an in-progress state, has every linked shipment finalised through the shipment service,
 * gets a seven-day cache entry keyed by its master UCR, and is announced through the publisher
 * service. A second workflow is then started if the configuration service reports fallback as
 * enabled. Otherwise the whole job goes to the finalise-consolidation process. Service clients are
 * created lazily through the injected factory, and the acting user comes from the credential on
 * the current WCF operation context.
 */
namespace CYRETIX.Sequoia.ConsolidationService.FinaliseConsolidationImpl
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.DataProvider.Contracts;
	using CYRETIX.Sequoia.DataProvider.Contracts.Model;
	using CYRETIX.Sequoia.Service.Contracts.ConsolidationService;
	using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
	using Client.Service.Contracts.Lookup;
	using Common;
	using Common.AopPatterns;
	using Common.Domain.Entities.Identity;
	using Common.Domain.Entities.Lookup;
	using Common.Domain.Events;
	using Common.Domain.Factories;
	using Common.Domain.Validation.Aspects;
	using Legacy.Contracts.OrchestrationEngine;
	using Newtonsoft.Json;
	using Server.Client;
	using Server.Client.CacheService;
	using Server.Client.ConfigurationService;
	using Server.Client.EntityLinkingService;
	using Server.Client.PublicationService;
	using Server.Client.Shipment;
	using Server.Client.UserService;
	using Service.Contracts;
	using Service.Contracts.Events.Mappers;
	using PublicationService = Server.Client.PublicationService;
	using Service.Common.Extensions;

    /// <summary>
    /// Holds the injected dependencies plus lazily built service clients, so one instance reuses
    /// its clients across calls once each has been created.
    /// </summary>
    public class FinaliseConsolidationImpl
    {
        /// <summary>
        /// A single static logger is shared by all instances and is named after the declaring type,
        /// found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IConsolidationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// These non-readonly fields back the lazy properties below and stay null until the
        /// matching property is first read.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IClientIdentityService m_ClientIdentityService;
        private ICacheServiceClient m_CacheServiceClient;
        private ICcsukConfigurationServiceClient m_CcsukConfigurationServiceClient;
        private IPublisherServiceClient m_PublisherService;

        private IUserServiceClient UserServiceClientClient
        {
            get
            {
                // On first read the factory builds the client and the assignment stores it, so
                // later reads return the same instance.
                return this.m_UserServiceClient ??
                    (this.m_UserServiceClient =
                        this.m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());
            }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return this.m_EntityLinkingServiceClient ??
                    (this.m_EntityLinkingServiceClient =
                        this.m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                // The credential is attached only when the client is created, so later calls keep
                // the credential of the request that first touched this property.
                if (this.m_ShipmentServiceClient == null)
                {
                    this.m_ShipmentServiceClient = this.m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                    ((IServiceClient)this.m_ShipmentServiceClient).Credential = GetCredentialFromOperationContext(OperationContext.Current);
                }

                return this.m_ShipmentServiceClient;
            }
        }

        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return this.m_CacheServiceClient ??
                    (this.m_CacheServiceClient =
                        this.m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }

        private ICcsukConfigurationServiceClient CcsukConfigurationServiceClient
        {
            get
            {
                // The factory result is returned without being stored in the field, so a read
                // while the field is null asks the factory each time.
                return this.m_CcsukConfigurationServiceClient ??
                    this.m_ServiceClientFactory.GetServiceClient<ICcsukConfigurationServiceClient>();
            }
        }

        protected PublicationService.IPublisherServiceClient PublisherService
        {
            // The publisher client is built directly rather than through the factory, and is then
            // kept in its field.
            get { return this.m_PublisherService ?? (this.m_PublisherService = new PublisherServiceClient()); }
        }

        public FinaliseConsolidationImpl(
            IConsolidationDataProvider dataProvider,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory,
            IClientIdentityService clientIdentityService)
        {
            // The constructor only stores its dependencies; no service client is created here.
            this.m_DataProvider = dataProvider;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_ClientIdentityService = clientIdentityService;
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // The credential is resolved from the operation context's request headers with the
            // help of the domain entities provider; a null result is logged at debug level and
            // still returned to the caller.
            var credential = context.GetCredential(this.m_DomainEntitiesProvider);

            if (credential == null)
                Logger.Debug("Credentials could not be found in the request headers.");

            return credential;
        }

        /// <summary>
        /// The attributes attach invocation logging and state and permission checks to the
        /// operation, and TransactionScopeRequired = false stops WCF from wrapping the call in a
        /// transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        [LogInvocation]
        [ConsolidationStateShouldBeValid]
        [ConsolidationStateShouldBeUserManageableOrAwaitingFinalisation]
        [UserShouldHaveWritePermissionOnConsolidationMessaging]
        public FinaliseConsolidationResponse FinaliseConsolidation(FinaliseConsolidationRequest request)
        {
            return this.FinaliseConsolidationCore(request);
        }

		private FinaliseConsolidationResponse FinaliseConsolidationCore(FinaliseConsolidationRequest request)
		{
			var consolidationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ConsolidationIdentifier, this.m_DomainEntitiesProvider);
			Logger.Debug(x => x.Message("A request has been received to Disassociate Pending Shipment Ducrs From Consolidation for ConsolidationIdentifier: [{0}]", consolidationIdentifier.Id));

			// The setting decides the path: direct finalisation here, or the orchestration process
			// at the end of the method.
			if (this.IsPhase1IleMessagingEnabled())
			{
				var consolidationData = this.m_DataProvider.GetConsolidation(consolidationIdentifier.Id);

				// The record is loaded first so that ValidateConsolidationState can reject the
				// in-progress and already finalised states before anything is written.
				ValidateConsolidationState(consolidationData);

				// The state is saved before any shipment is touched, so if a shipment finalisation
				// throws, the consolidation stays stored in the in-progress state and the error
				// reaches the caller.
				this.UpdateConsolidationState(consolidationData);

				this.FinaliseAssociatedShipments(consolidationIdentifier);

				this.UpdateCache(consolidationData);

				// Subscribers receive this fixed event name with the binary-serialised identifier
				// as content.
				this.PublishConsolidationUpdated(consolidationIdentifier, "consolidationFinalisationStateUpdated");

				// The fallback workflow runs only after the local steps have all completed without
				// throwing.
				if (this.DetermineIsFallbackEnabled())
				{
					this.InvokeNewConsolidationWorkflow(consolidationIdentifier, this.RetrieveUserId());
				}

				return new FinaliseConsolidationResponse();
			}

			// The orchestration process receives only the identifier and user; the state update,
			// shipment finalisation, cache write and publish steps above are not run on this path.
			this.InvokeFinaliseConsolidationWorkflow(consolidationIdentifier, this.RetrieveUserId());

			return new FinaliseConsolidationResponse();
		}

        private Guid RetrieveUserId()
        {
            // A fresh credential lookup is made on each call, so the update and workflow steps
            // each read the operation context on their own.
            Logger.Debug(x => x.Message("Retrieving GetCredentialFromOperationContext"));
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            Logger.Debug(x => x.Message("Retrieving GetUserData"));

			return credential.UserId;
        }

        private void PublishConsolidationUpdated(IEntityIdentifier consolidationIdentifier, string eventName)
        {
			// The whole identifier object is binary-serialised and sent as the message body.
			var serializedConsolidationIdentifiers = CYRETIX.Common.Utilities.BinarySerializeObject(consolidationIdentifier);
			var publicationMessage = new PublicationMessage
				{
					Sender = "ConsolidationService",
					EventOperation = eventName,
					Recepient = "multicast",
					Content = serializedConsolidationIdentifiers
				};
			// PublishMessageSync is called on the publisher, so any exception it raises propagates
			// up to FinaliseConsolidationCore.
			this.PublisherService.PublishMessageSync(publicationMessage);
        }

        private void UpdateCache(IConsolidationData consolidationData)
        {
			// Update cache
			var mucrClosureCacheObject = new MucrClosureCacheObject { EntityType = "IConsolidation", Id = consolidationData.ConsolidationId };
			// The cached value is the JSON form of an object holding the entity type
			// "IConsolidation" and the consolidation id.
			var newSerialisedCachValue = JsonConvert.SerializeObject(mucrClosureCacheObject);

			Logger.Debug(x => x.Message("About to invoke Cache service with MucrClosure record matching; Key: {0} and value: {1}", string.Format("MucrClosure_{0}", consolidationData.MasterUcr), newSerialisedCachValue));

			// The key is the master UCR with a prefix; for MasterUcr "ABC" the key is
			// "MucrClosure_ABC", and the entry expires seven days after this put.
			this.CacheServiceClient.Put(
				string.Format("MucrClosure_{0}", consolidationData.MasterUcr),
				newSerialisedCachValue,
				TimeSpan.FromDays(7));
        }

        private bool DetermineIsFallbackEnabled()
        {
            // The configuration service answers on every call, because the method keeps no copy of
            // the result.
            return this.CcsukConfigurationServiceClient.GetIsAirlineExportFallbackEnabled();
        }

        private void FinaliseAssociatedShipments(IEntityIdentifier consolidationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking EntityLinkingServiceClient to GetShipmentsAssociatedToConsolidation for ConsolidationID: [{0}]", consolidationIdentifier));
                // Linked shipments are fetched once and then finalised one at a time; if one
                // fails, the loop stops, earlier shipments remain finalised, and the error is
                // logged and rethrown with its stack intact.
                var shipmentsAssociatedToConsolidation = this.EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

                foreach (var shipment in shipmentsAssociatedToConsolidation)
                {
                    Logger.Debug(x => x.Message("Invoking ShipmentServiceClient to FinaliseShipment for ShipmentID: [{0}]", shipment));
					this.ShipmentServiceClient.FinaliseShipment(shipment);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
                throw;
            }
        }

        private void UpdateConsolidationState(IConsolidationData consolidationData)
        {
            try
            {
                // A single local timestamp feeds both ModifiedOn and ConsolidationStateDateTime,
                // so the two fields match.
                var modifedDateTime = DateTime.Now;
                Logger.Debug(x => x.Message("Updating Consolidation State to FinalisationInProgress for ConsolidationID: [{0}]", consolidationData.ConsolidationId));
				// This is the same state id that ValidateConsolidationState rejects first, so any
				// repeat request for this consolidation fails with a fault once this update is
				// stored.
				consolidationData.ConsolidationStateId = Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7");
                consolidationData.ModifiedOn = modifedDateTime;
                consolidationData.ModifiedBy = this.RetrieveUserId();
                consolidationData.ConsolidationStateDateTime = modifedDateTime;
                Logger.Debug(x => x.Message("Invoking DataProvider to UpdateConsolidation to FinalisationInProgress for ConsolidationID: [{0}]", consolidationData.ConsolidationId));
                // A failure here is logged and rethrown, and FinaliseConsolidationCore then stops
                // before any shipment is touched.
                this.m_DataProvider.UpdateConsolidation(consolidationData);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
                throw;
            }
        }

        /// <summary>
        /// Exactly two state ids are refused, each with its own validation message inside the same
        /// fault type; every other state passes without error.
        /// </summary>
        private static void ValidateConsolidationState(IConsolidationData consolidationData)
		{
			if (consolidationData.ConsolidationStateId == Guid.Parse("EAC03B2E-7C0C-4E88-8AD0-9E4B00E274B7"))
            {
                throw new FaultException<ConsolidationStateDoesNotAllowFinalisationFault>(
                    new ConsolidationStateDoesNotAllowFinalisationFault
                    {
                        ValidationErrors = new List<string>
                        {
							"Consolidation State is FinalisationInProgress"
                        }
                    },
                    "Consolidation State Does Not Allow Finalisation");
            }

            if (consolidationData.ConsolidationStateId == Guid.Parse("06B1694F-6C97-46A6-BE0F-9E4B00E27B61"))
            {
                throw new FaultException<ConsolidationStateDoesNotAllowFinalisationFault>(
                    new ConsolidationStateDoesNotAllowFinalisationFault
                    {
                        ValidationErrors = new List<string>
                        {
							"Consolidation State is already ConsolidationFinalised"
                        }
                    },
                    "Consolidation State Does Not Allow Finalisation");
            }
        }

        private void InvokeFinaliseConsolidationWorkflow(IEntityIdentifier consolidationIdentifier, Guid userId)
        {
            Logger.Debug("calling orchestration engine");
            // A new orchestration client is requested from the factory on each call rather than
            // being kept in a field.
            var orchestrationServiceClient = this.m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            // The process is started with the consolidation identifier, a fixed process address,
            // the client name from the identity service and the acting user id.
            orchestrationServiceClient.InvokeServerProcess(
                consolidationIdentifier,
                "process://process.finaliseconsolidation.consolidation",
                this.m_ClientIdentityService.ClientName,
                userId);
            Logger.Debug("orchestration engine called successfully");
        }

        private void InvokeNewConsolidationWorkflow(IEntityIdentifier consolidationIdentifier, Guid userId)
        {
            Logger.Debug("calling orchestration engine");
            // The call matches InvokeFinaliseConsolidationWorkflow except for the process address,
            // and here it is started only after local finalisation has succeeded.
            var orchestrationServiceClient = this.m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();
            orchestrationServiceClient.InvokeServerProcess(
                consolidationIdentifier,
                "process://cukg2g.consolidation.ccsuk",
                this.m_ClientIdentityService.ClientName,
                userId);
            Logger.Debug("orchestration engine called successfully");
        }
        
        private bool IsPhase1IleMessagingEnabled()
        {
			// The setting is fetched by a filter expression on its key; a missing row is logged
			// and treated as disabled.
			IDistributedClientSettingLookup distributedClientSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");

            if (distributedClientSetting == null)
            {
                Logger.Debug(x => x.Message("Cannot find EnablePhase1ILEMessaging key in DistributedClientSetting"));
                return false;
            }

            try
            {
				// DateTime.Parse throws on text it cannot read, and the catch block turns that
				// into false after logging the exception.
				DateTime? dateTime = DateTime.Parse(distributedClientSetting.Value);

                // Comparison is strictly after, in local time: a value one day in the past enables
                // the direct path, while one day in the future or the exact current instant leaves
                // it disabled.
                if (dateTime != null && DateTime.Compare(DateTime.Now, dateTime.Value) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnablePhase1ILEMessaging value.").Exception(e));
            }

            return false;
        }
    }
}
