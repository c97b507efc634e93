/*
 * Finalises one shipment, given an identifier DTO. It loads the shipment and stops early if it is
 * pending disassociation. Otherwise it either hands the whole job to an orchestration-engine
 * process or, once a date-based setting has passed, does the steps itself. Doing them itself means
 * it validates and saves an in-progress state, collects declaration UCRs from jobs linked to the
 * shipment, and sends one association message per declaration against the shipment's master UCR.
 * Then it records the shipment in the cache, publishes an event carrying the identifier and starts
 * orchestration processes for follow-up messages. Most service clients are created on first use
 * and kept in fields for the instance's lifetime, while the declaration and export-message clients
 * are fetched from the factory on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Common.Domain.Validation;

namespace CYRETIX.Sequoia.ShipmentService.FinaliseShipmentImpl
{
    public class FinaliseShipmentImplementation
    {
        /// <summary>
        /// A single static logger is shared by every instance; it is named after the declaring
        /// type, which is found by reflection on the static initialiser.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IShipmentDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IClientIdentityService m_ClientIdentityService;
        /// <summary>
        /// These client fields start null and are filled by the matching properties below on first
        /// access, so code should read the properties rather than the fields.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ICacheServiceClient m_CacheServiceClient;
        private IPublisherServiceClient m_PublisherService;
        private IOrchestrationServiceClient m_OrchestrationServiceClient;
        private ICcsukConfigurationServiceClient m_ConfigurationServiceClient;

        // ReSharper disable AccessToDisposedClosure
        // ReSharper disable ConvertClosureToMethodGroup

        public FinaliseShipmentImplementation(IShipmentDataProvider dataProvider
                                              , IDomainEntitiesProvider domainEntitiesProvider
                                              , ISequoiaEntityLookupService lookupService
                                              , IServiceClientFactory serviceClientFactory
                                              , IClientIdentityService clientIdentityService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_ClientIdentityService = clientIdentityService;
        }

        /// <summary>
        /// Returns the stored client if there is one; otherwise it asks the factory once and stores
        /// the result for later calls on this instance.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient => m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
        private ICacheServiceClient CacheServiceClient => m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());

        /// <summary>
        /// Unlike the other clients, the publisher client is constructed directly rather than
        /// obtained from the service client factory.
        /// </summary>
        private IPublisherServiceClient PublisherService => m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());

        private IOrchestrationServiceClient OrchestrationServiceClient => m_OrchestrationServiceClient ?? (m_OrchestrationServiceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>());

        private ICcsukConfigurationServiceClient CcsukConfigurationServiceClient => m_ConfigurationServiceClient ?? (m_ConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<ICcsukConfigurationServiceClient>());

        /// <summary>
        /// Throws InvalidOperationException when no shipment matches the ID. On the in-house path
        /// the steps run in a set order: validate, save the in-progress state, send association
        /// messages, update the cache, publish, then run the orchestration processes.
        /// </summary>
        internal void FinaliseShipment(EntityIdentifierDto shipmentIdentifierDto)
        {
            Logger.Debug(x => x.Message("Received request to finalise shipment matching shipment ID: [{0}].", shipmentIdentifierDto.EntityId));

            var shipmentData = m_DataProvider.GetShipmentById(shipmentIdentifierDto.EntityId);
            if (shipmentData == null)
            {
                Logger.Error(x => x.Message("Unable to locate shipment matching shipment ID: [{0}].", shipmentIdentifierDto.EntityId));
                throw new InvalidOperationException(string.Format("Unable to locate shipment matching shipment ID: [{0}]", shipmentIdentifierDto.EntityId));
            }

            // A shipment pending disassociation is left untouched: nothing is validated, saved,
            // sent or published.
            if (shipmentData.IsPendingDisassociation)
            {
                Logger.Debug(x => x.Message("Shipment [{0}] is currently pending disassociation, no further processing required.", shipmentData.ShipmentReference));
                return;
            }

            // Linking and orchestration clients take the domain identifier, so the DTO is
            // converted once here and reused by every later call.
            IEntityIdentifier shipmentIdentifier = shipmentIdentifierDto.ToDomain(m_DomainEntitiesProvider);

            // When the setting is missing, cannot be parsed or holds a future date, the
            // orchestration process does all the work and none of the validation, state update or
            // messaging below runs.
            if (!IsPhase1IleMessagingEnabled())
            {
                //Until we've retested properly, fallback to legacy routines
                InvokeOrchesrationEngineServerProcess(shipmentIdentifier, "process://process.finaliseshipment.shipment", "finalise shipment");
                return;
            }
            // Validation has to run before UpdateShipmentState, because that method sets the very
            // "Finalisation In Progress" state that validation rejects; swapping the two calls
            // would make every request fail.
            ValidateShipmemtPriorToFinalising(shipmentData);

            UpdateShipmentState(shipmentData);

            Logger.Debug(x => x.Message("Invoking Entity Linking service to GetJobsLinkedToShipment for shipment matching ID: [{0}]", shipmentIdentifier.Id));
            var jobIdentifers = EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier);

            // With no linked jobs the shipment has already been saved as in progress, but the
            // cache update, event and orchestration calls below are all skipped.
            if (jobIdentifers == null || !jobIdentifers.Any())
            {
                Logger.Debug(x => x.Message("Shipment matching ID: [{0}] has no linked jobs", shipmentIdentifier.Id));
                return;
            }

            var declarationInformationArgsList = GatherDeclarationInformationRequiredForSendingAssociationMessages(jobIdentifers);

            // If every declaration was filtered out, no association is sent, but the cache, event
            // and orchestration steps still run.
            if (declarationInformationArgsList.Any())
            {
                SendAssociationMessages(declarationInformationArgsList, shipmentData.MasterUcr);
            }

            UpdateCache(shipmentData);

            // The event payload is the binary-serialised shipment identifier, not the shipment
            // data.
            var payload = Utilities.BinarySerializeObject(shipmentIdentifier);

            PublishPubSubEvent(payload, "shipmentFinalisationStateUpdated");

            Logger.Debug(x => x.Message("Invoking Orchestration engine process to send FHL message"));
            // The FHL process runs only for the shipment type matching this fixed Guid, whatever
            // the fallback setting below says.
            if (shipmentData.ShipmentTypeId == Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E"))
                InvokeOrchesrationEngineServerProcess(shipmentIdentifier, "process://cimfhl.dtl.ccsuk", "FHL");

            // The airline export fallback setting only controls the CUK G2G process that follows.
            if (!CcsukConfigurationServiceClient.GetIsAirlineExportFallbackEnabled())
            {
                return;
            }

            Logger.Debug(x => x.Message("Invoking Orchestration engine process to send CUK G2G message"));
            InvokeOrchesrationEngineServerProcess(shipmentIdentifier, "process://cukg2g.shipment.ccsuk", "CUK G2G");
        }

        /// <summary>
        /// Sends one message per entry, in list order: CHIEF declarations first, then CDS export,
        /// then CDS offline. Repeated UCRs are not merged, so a duplicate entry leads to a second
        /// message.
        /// </summary>
        private void SendAssociationMessages(List<DeclarationInformationArgs> informationArgsList, string masterUcr)
        {
            foreach (var args in informationArgsList)
            {
                SendAssociationMessage(args.DeclarationUcr, args.DeclarationUcrPtNo, masterUcr, args.ReferenceNumber);
            }
        }

        /// <summary>
        /// Always returns the CHIEF list. CDS entries are appended to that same list only after the
        /// CDS inventory-linking date has passed.
        /// </summary>
        private List<DeclarationInformationArgs> GatherDeclarationInformationRequiredForSendingAssociationMessages(IList<IEntityIdentifier> jobIdentifers)
        {
            var informationArgsList = GetChiefDeclarationInformation(jobIdentifers);

            if (IsCdsExportsInventoryLinkingEnabled())
            {
                var cdsInformationArgsList = GetCdsDeclarationInformation(jobIdentifers);

                if (cdsInformationArgsList.Any())
                {
                    informationArgsList.AddRange(cdsInformationArgsList);
                }
            }

            return informationArgsList;
        }

        /// <summary>
        /// Makes two linking-service calls per job, one for CDS declarations and one for offline
        /// CDS export declarations. Any null reply is treated as an empty list.
        /// </summary>
        private List<DeclarationInformationArgs> GetCdsDeclarationInformation(IList<IEntityIdentifier> jobIdentifers)
        {
            List<DeclarationInformationArgs> informationArgsList = new List<DeclarationInformationArgs>();
            Logger.Debug(x => x.Message("Invoking Entity Linking Service to Get CDS Declarations Linked To Jobs"));
            // SelectMany flattens the per-job lists into one; for example, two jobs linked to one
            // and three declarations give four identifiers.
            List<IEntityIdentifier> declarationIdentifers = jobIdentifers.SelectMany(jobIdentifier => EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier) ?? new List<IEntityIdentifier>()).ToList();

            ProcessCdsExportDeclarations(declarationIdentifers, informationArgsList);

            Logger.Debug(x => x.Message("Invoking Entity Linking Service to Get CDS Declarations Linked To Jobs"));
            List<IEntityIdentifier> cdsOfflineExportDeclarationIdentifiers = jobIdentifers.SelectMany(jobIdentifier => EntityLinkingServiceClient.GetOfflineCdsExportDeclarationsLinkedToJob(jobIdentifier) ?? new List<IEntityIdentifier>()).ToList();
            ProcessCdsOleDeclarations(cdsOfflineExportDeclarationIdentifiers, informationArgsList);
            
            return informationArgsList;
        }

        /// <summary>
        /// Offline entries carry only a UCR, so their part number and reference stay null and
        /// SendAssociationMessage logs the UCR instead.
        /// </summary>
        private void ProcessCdsOleDeclarations(List<IEntityIdentifier> cdsOfflineExportDeclarationIdentifiers, List<DeclarationInformationArgs> informationArgsList)
        {
            if (cdsOfflineExportDeclarationIdentifiers.Any())
            {
                ICdsDeclarationServiceClient cdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

                Logger.Debug(x => x.Message("Invoking CDS Declaration Service to fetch a list of declaration information for all CDS declarations (excluding ESD's)"));
                // All IDs go into a single IN clause, so one call covers every declaration; for
                // example, IDs A and B give "CdsOfflineExportDeclarationID IN ('A', 'B')".
                var cdsOfflineDeclarations = cdsDeclarationServiceClient.GetCdsOfflineExportDeclarationInformation(new SequoiaQuery($"CdsOfflineExportDeclarationID IN ('{string.Join("', '", cdsOfflineExportDeclarationIdentifiers.Select(x => x.Id))}')"));
                informationArgsList.AddRange(cdsOfflineDeclarations.Select(cdsDeclarationInformation => new DeclarationInformationArgs
                {
                    DeclarationUcr = cdsDeclarationInformation.DeclarationUcr
                }));
            }
        }

        private void ProcessCdsExportDeclarations(List<IEntityIdentifier> cdsDeclarationIdentifiers, List<DeclarationInformationArgs> informationArgsList)
        {
            // The declaration client is requested only when there is at least one identifier to
            // look up.
            if (cdsDeclarationIdentifiers.Any())
            {
                ICdsDeclarationServiceClient cdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

                Logger.Debug(x => x.Message("Invoking CDS Declaration Service to fetch a list of declaration information for all CDS declarations (excluding ESD's)"));

                //Bundle32 is us filtering out a certain declaration type
                ISequoiaQuery query = new SequoiaQuery($"DeclarationID IN ('{string.Join("', '", cdsDeclarationIdentifiers.Select(x => x.Id))}') AND " + $"[InternalDeclarationTypeID] <> '{"8D8FB9F9-A93C-409B-ACFB-B334860468AF"}'");
                var cdsDeclarations = cdsDeclarationServiceClient.GetCdsDeclarationInformation(query);

                // CDS entries have no part number; the local reference number is used as the
                // reference, which is only used for logging.
                informationArgsList.AddRange(cdsDeclarations.Select(cdsDeclarationInformation => new DeclarationInformationArgs
                {
                    DeclarationUcr = cdsDeclarationInformation.DeclarationUcr
                    , DeclarationUcrPtNo = null
                    , ReferenceNumber = cdsDeclarationInformation.LocalReferenceNumber
                }));
            }
        }

        /// <summary>
        /// Unlike the CDS batch queries, this fetches each CHIEF declaration with a separate
        /// GetGbDeclarationById call.
        /// </summary>
        private List<DeclarationInformationArgs> GetChiefDeclarationInformation(IList<IEntityIdentifier> jobIdentifers)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking Service to Get CHIEF Declarations Linked To Jobs"));

            var declarationIdentifers = jobIdentifers.SelectMany(jobIdentifier => EntityLinkingServiceClient.GetDeclarationsLinkedToJob(jobIdentifier) ?? new List<IEntityIdentifier>()).ToList();

            // Returning early here avoids creating a declaration service client when there is
            // nothing to fetch.
            if (!declarationIdentifers.Any())
            {
                return new List<DeclarationInformationArgs>();
            }

            var informationArgsList = new List<DeclarationInformationArgs>();
            var declarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>();

            Logger.Debug(x => x.Message("Invoking Declaration Service  to a list of declaration headers for all CHIEF declarations (excluding ESD's)"));
            foreach (var declarationIdentifier in declarationIdentifers)
            {
                var gbDeclaration = declarationServiceClient.GetGbDeclarationById(declarationIdentifier);
                // Declarations of the type matching this Guid, which the log line names ESD, get
                // no association message.
                if (gbDeclaration.DeclarationType.Id == Guid.Parse("2C7ADB22-71FB-4047-8346-9BB600E64819"))
                {
                    Logger.Debug(x => x.Message("Declaration type ESD should not be considered for sending association messages"));
                    continue;
                }

                // CHIEF entries are the only ones that carry a UCR part number; the trader
                // reference serves as the reference.
                informationArgsList.Add(new DeclarationInformationArgs
                {
                    DeclarationUcr = gbDeclaration.DeclarationUcr
                    , DeclarationUcrPtNo = gbDeclaration.DeclarationUcrPartNumber
                    , ReferenceNumber = gbDeclaration.TraderReference
                });
            }

            return informationArgsList;
        }

        /// <summary>
        /// The user ID comes from the credential in the current WCF operation context, so this
        /// relies on being called while a service operation is running.
        /// </summary>
        private void InvokeOrchesrationEngineServerProcess(IEntityIdentifier shipmentIdentifierToProcess, string processToInvoke, string servierProcessName)
        {
            Logger.Debug(x => x.Message("Forwarding request to send {0} for shipment ID {1}", servierProcessName, shipmentIdentifierToProcess.Id));

            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            OrchestrationServiceClient.InvokeServerProcess(shipmentIdentifierToProcess, processToInvoke, m_ClientIdentityService.ClientName, credential.UserId);
        }

        private void PublishPubSubEvent(byte[] payload, string eventOperation)
        {
            Logger.Debug(x => x.Message("Publishing pub sub event {0}", eventOperation));
            // The event is published under the source name "ShipmentService" on the "multicast"
            // channel, with the operation name as the event type.
            PublisherService.PublishMessageAsync("ShipmentService", "multicast", payload, eventOperation);
        }

        /// <summary>
        /// Uses the key MucrClosure_ followed by the master UCR; for example, master UCR X gives
        /// "MucrClosure_X". An entry marked IConsolidation is kept. A missing, empty or other entry
        /// is overwritten with this shipment's ID and an expiry of seven days.
        /// </summary>
        private void UpdateCache(IShipmentData shipmentData)
        {
            var key = $"MucrClosure_{shipmentData.MasterUcr}";
            Logger.Debug(x => x.Message("Attempting to get value from cache for key: [{0}]", key));
            string mucrClosureCachObject = CacheServiceClient.Get(key);

            MucrClosureCacheObject deserialisedValue = null;
            if (!string.IsNullOrEmpty(mucrClosureCachObject))
            {
                // An empty or missing cache value is treated as no entry; a value that is not
                // valid JSON makes JsonConvert throw, after the association messages have already
                // been sent.
                deserialisedValue = JsonConvert.DeserializeObject<MucrClosureCacheObject>(mucrClosureCachObject);
            }

            // The null-conditional check lets a missing entry fall through to the write below.
            if (deserialisedValue?.EntityType == "IConsolidation")
            {
                Logger.Debug(x => x.Message("Cache entry indicates that this key {0} relates to a Consolldation. No need to update the cache", key));
                return;
            }

            var newCachObjectValue = new MucrClosureCacheObject
            {
                EntityType = "IShipment"
                , Id = shipmentData.ShipmentId
            };

            var newSerialisedCachValue = JsonConvert.SerializeObject(newCachObjectValue);

            Logger.Debug(x => x.Message("About to invoke Cache service with MucrClosure record matching; Key: {0} and value: {1}", string.Format("MucrClosure_{0}", shipmentData.MasterUcr), newSerialisedCachValue));
            // The key is rebuilt with string.Format, but it matches the one read at the start of
            // the method.
            CacheServiceClient.Put(string.Format("MucrClosure_{0}", shipmentData.MasterUcr), newSerialisedCachValue, TimeSpan.FromDays(7));
        }

        /// <summary>
        /// The setting holds a date, and the feature counts as on only when the current local time
        /// is strictly later than it. A missing, empty or unparsable value returns false; only the
        /// parse failure is logged as an error.
        /// </summary>
        private bool IsCdsExportsInventoryLinkingEnabled()
        {
            IDistributedClientSettingLookup lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");

            if (string.IsNullOrEmpty(lookup?.Value))
            {
                Logger.Warn(x => x.Message("Unable to determine value of EnableCdsExportsInventoryLinking. Processing request via the Export Message Processing Service. This should be investigated"));
                return false;
            }

            try
            {
                DateTime? threshold = DateTime.Parse(lookup.Value);
                if (DateTime.Compare(DateTime.Now, threshold.Value) > 0)
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.").Exception(e));
            }

            return false;
        }

        /// <summary>
        /// The reference only decides which log message is written; the association itself sends
        /// the UCR, part number and master UCR. A new export client is requested from the factory
        /// for each message.
        /// </summary>
        private void SendAssociationMessage(string declarationUcr, string declarationUrPtNo, string mucr, string reference)
        {
            if (!string.IsNullOrEmpty(reference))
            {
                Logger.Debug(x => x.Message("Sending association message for declaration matching reference [{0}]", reference));
            }
            else
            {
                Logger.Debug(x => x.Message("Sending association message for declaration UCR [{0}]", declarationUcr));
            }

            IExportMessageProcessingServiceClient exportMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();

            exportMessageProcessingServiceClient.SendAssociation(declarationUcr, declarationUrPtNo, mucr);
        }

        /// <summary>
        /// Changes the passed object in place, setting its state and a local timestamp, and then
        /// saves it through the data provider.
        /// </summary>
        private void UpdateShipmentState(IShipmentData shipmentDataToUpdate)
        {
            Logger.Debug(x => x.Message("Setting shipment state to 'Finalisation in Progress'"));
            shipmentDataToUpdate.ShipmentStateId = Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC"); //Finalisation In Progress
            shipmentDataToUpdate.ShipmentStateDateTime = DateTime.Now;

            Logger.Debug(x => x.Message("Invoking data provider to UpdateShipment matching ID: [{0}]", shipmentDataToUpdate.ShipmentId));
            m_DataProvider.UpdateShipment(shipmentDataToUpdate);
        }

        /// <summary>
        /// Only the Finalised and Finalisation In Progress states block finalisation; any other
        /// state passes. A blocked state throws a typed WCF fault carrying the state name in both
        /// the validation errors and the reason.
        /// </summary>
        private void ValidateShipmemtPriorToFinalising(IShipmentData shipmentData)
        {
            const string finalised = "Finalised";
            const string finalisedInProgress = "Finalisation In Progress";

            string shipmentState = null;
            // The constants turn the matched state Guid into the name used in the fault text; if
            // neither Guid matches, shipmentState stays null and nothing is thrown.
            if (shipmentData.ShipmentStateId == Guid.Parse("BA389D19-F453-4D10-ADAA-9E79011F884C"))
                shipmentState = finalised;

            if (shipmentData.ShipmentStateId == Guid.Parse("5220A0B5-1B0D-444B-A99E-9E79011F5FCC"))
                shipmentState = finalisedInProgress;

            if (!string.IsNullOrEmpty(shipmentState))
                throw new FaultException<ShipmentStateDoesNotAllowFinalisationFault>(new ShipmentStateDoesNotAllowFinalisationFault { ValidationErrors = new List<string> { $"Current Shipment status {shipmentState} prevents updating shipment" } }, new FaultReason($"The current shipment state {shipmentState} prevents updating shipment"));
        }

        /// <summary>
        /// Follows the same date-threshold rule as IsCdsExportsInventoryLinkingEnabled but reads a
        /// different key. A false result sends the whole request to the orchestration engine.
        /// </summary>
        private bool IsPhase1IleMessagingEnabled()
        {
            IDistributedClientSettingLookup lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");

            if (string.IsNullOrEmpty(lookup?.Value))
            {
                Logger.Warn(x => x.Message("Unable to determine value of EnablePhase1ILEMessaging. Processing request via the Orchestration engine. This should be investigated"));
                return false;
            }

            try
            {
                DateTime? threshold = DateTime.Parse(lookup.Value);
                if (DateTime.Compare(DateTime.Now, threshold.Value) > 0)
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

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // The credential is read from the request headers through an extension method; a null
            // result is only logged and passed back to the caller.
            var credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the request headers.");
            }

            return credential;
        }

        /// <summary>
        /// The JSON shape stored in the cache. This class only ever writes EntityType "IShipment",
        /// and it only reads the field to look for "IConsolidation".
        /// </summary>
        private class MucrClosureCacheObject
        {
            public MucrClosureCacheObject()
            {
            }

            public Guid Id { get; set; }
            public string EntityType { get; set; }
        }
    }

    // ReSharper restore ConvertClosureToMethodGroup
    // ReSharper restore AccessToDisposedClosure
}
