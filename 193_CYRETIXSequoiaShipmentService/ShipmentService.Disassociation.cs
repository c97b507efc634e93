/*
 * Holds the shipment service's helpers for ICS task status, removing shipments from a
 * consolidation, follow-up work after a shipment is saved, and manifest printing.
 * HandleDisassociationFromConsolidation reads the shipments pending disassociation from the data
 * provider. For each one it unlinks the DUCRs of its jobs through the job service, unlinks the
 * shipment from the consolidation and rewrites its state row. PopulateIcsTaskStatus fetches an ICS
 * declaration and hands it to MapIcsConsignmentTaskStatusDetailsToDomain to build the domain task.
 * The AfterShipmentSaved overloads filter shipments by type, category and master number before
 * allocating an air waybill. PrintManifest builds report reference data from the shipment and the
 * caller's credential and sends it on.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Task;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;
using OrchestrationEngine = CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;


namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// Populates the ICS consignment task status from the ICS declaration linked to the shipment task data.
        /// </summary>
        /// <param name="shipmentTaskData">The shipment task data.</param>
        /// <param name="consignmentTaskStatus">The consignment task status to populate.</param>
        private void PopulateIcsTaskStatus(IShipmentTaskData shipmentTaskData, IConsignmentTaskStatus consignmentTaskStatus)
        {
            // Get ICS declaration entity by declaration identifier.
            var filter = new SequoiaQuery($"[IcsDeclarationID] = '{shipmentTaskData.IcsDeclarationId}'");
            // The declaration id is embedded as a quoted literal in the query text. FirstOrDefault
            // keeps only the first match, and the cast expects the client to return
            // IcsDeclarationInformation instances.
            Logger.Debug(x => x.Message("Calling ICS declaration service client to GetIcsDeclaration with Id: [{0}].", shipmentTaskData.IcsDeclarationId));
            var icsDeclaration = (IcsDeclarationInformation)IcsDeclarationServiceClient.GetIcsDeclarations(filter).FirstOrDefault();

            // When no declaration matches, IcsConsignment is left untouched, so the task status
            // reaches the response without ICS details.
            if (icsDeclaration != null)
            {
                var icsConsignmentTask = MapIcsConsignmentTaskStatusDetailsToDomain(icsDeclaration);
                consignmentTaskStatus.IcsConsignment = icsConsignmentTask;
            }
        }

        /// <summary>
        /// Maps the ICS declaration details to an ICS consignment task.
        /// </summary>
        /// <param name="icsDeclarationDetails">The ICS declaration details.</param>
        /// <returns>The ICS consignment task</returns>
        private IIcsConsignmentTask MapIcsConsignmentTaskStatusDetailsToDomain(CYRETIX.Sequoia.Server.Client.IcsDeclarationService.IcsDeclarationInformation icsDeclarationDetails)
        {
            Logger.Debug(x => x.Message("Mapping ICS declaration info details With Id: [{0}], to ICS Consignment Task", icsDeclarationDetails.IcsDeclarationId));

            // The task is created through the domain entities provider. Four fields are then
            // copied directly, and only Status needs a lookup.
            var icsConsignmentTask = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsConsignmentTask>();

            icsConsignmentTask.IcsDeclarationId = icsDeclarationDetails.IcsDeclarationId;
            icsConsignmentTask.LocalReferenceNumber = icsDeclarationDetails.LocalReferenceNumber;
            icsConsignmentTask.MovementReferenceNumber = icsDeclarationDetails.MovementReferenceNumber;
            // A null StatusCode gives a null Status. Otherwise the code's numeric value selects an
            // ICS declaration status lookup row, and that row's Description is stored rather than
            // the code.
            icsConsignmentTask.StatusDateTime = icsDeclarationDetails.StatusDateTime;

            // Find the corresponding status entry in the lookup service.
            icsConsignmentTask.Status = icsDeclarationDetails.StatusCode == null
                ? null
                : m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>($"Code = {icsDeclarationDetails.StatusCode.Value}").Description;

            return icsConsignmentTask;
        }

        /// <summary>
        /// Gets a new orchestration client from the factory and starts the consolidation
        /// disassociation process for the given consolidation. No result is read back from the
        /// call.
        /// </summary>
        private void InvokeDisassociationShipmentWorkflow(IEntityIdentifier consolidationIdentifier, IUserInformation userInformation)
        {
            Logger.Debug("calling orchestration engine");

            // Create new service client instance to invoke orchestration engine service
            var orchestrationEngineClient = m_ServiceClientFactory.GetServiceClient<Legacy.Contracts.OrchestrationEngine.IOrchestrationServiceClient>();
            // The process is named by a fixed URI. The client name comes from the client identity
            // service, and the user is passed by Id rather than by name.
            orchestrationEngineClient.InvokeServerProcess(consolidationIdentifier, "process://process.disassociateshipments.consolidation", m_ClientIdentityService.ClientName, userInformation.Id);

            Logger.Debug("orchestration engine called successfully");
        }

        /// <summary>
        /// Runs three steps in order for each shipment pending disassociation: unlink its jobs'
        /// DUCRs, unlink it from the consolidation, then update its data. An empty list does
        /// nothing. Because UpdateShipmentData clears IsPendingDisassociation last, a shipment
        /// whose earlier steps throw keeps the flag set.
        /// </summary>
        private void HandleDisassociationFromConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("Calling DataProvider to GetShipmentsAssociatedToConsolidationAndPendingDisassociation for ConsolidationIdentifier: [{0}]", consolidationIdentifier.Id));

            // The provider returns bare Guids, so each one is wrapped in an IShipment entity
            // identifier wherever a client call needs one.
            var associatedShipments = m_DataProvider.GetShipmentsAssociatedToConsolidationAndPendingDisassociation(consolidationIdentifier.Id);

            foreach (var associatedShipment in associatedShipments)
            {
                Logger.Debug(x => x.Message("About to disassociate linked jobs from shipment [{0}]", associatedShipment));

                // Shipments pending disassociation need to be unlinked from their jobs and the consolidation, and their state changed
                DisassociateLinkedJobsFromShipment(associatedShipment);

                // The shipment is unlinked from the consolidation only after its jobs have been
                // dealt with, and before its state row changes.
                EntityLinkingServiceClient.UnlinkShipmentFromConsolidation(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(associatedShipment), consolidationIdentifier);
                UpdateShipmentData(associatedShipment);
            }
        }

        /// <summary>
        /// Reloads the shipment row and moves it to a fixed state id. It stamps the state time and
        /// the modified time, clears the pending flag and writes the whole row back.
        /// </summary>
        private void UpdateShipmentData(Guid associatedShipment)
        {
            // A single local timestamp is taken, so ShipmentStateDateTime and ModifiedOn end up
            // exactly equal.
            var currentDateTime = DateTime.Now;
            var currentShipmentData = m_DataProvider.GetShipmentById(associatedShipment);

            // The new state is a hard-coded id rather than one looked up by name.
            currentShipmentData.ShipmentStateId = Guid.Parse("A58584AD-0112-42B1-8C4F-9E79011F9883");
            currentShipmentData.ShipmentStateDateTime = currentDateTime;
            currentShipmentData.ModifiedOn = currentDateTime;
            currentShipmentData.IsPendingDisassociation = false;
            m_DataProvider.UpdateShipment(currentShipmentData);
        }
        /// <summary>
        /// Asks the entity linking service for the jobs linked to the shipment, then makes one job
        /// service call per job. A shipment with no linked jobs produces no job service calls.
        /// </summary>
        private void DisassociateLinkedJobsFromShipment(Guid associatedShipment)
        {
            var shipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(associatedShipment);

            Logger.Debug(x => x.Message("Calling EntityLinkingServiceClient to GetJobsLinkedToShipment for shipmentIdentifier: [{0}]", shipmentIdentifier));

            //Start disassociting Jobs and DUCRs under the shipment
            foreach (var jobIdentifier in EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier))
            {
                Logger.Debug(x => x.Message("Calling JobServiceClient to DisassociateJobDucrsFromShipment for jobIdentifier: [{0}]", jobIdentifier));

                // The job service call does two operations internally.
                // 1. It disassociate the DUCRs from the shipment
                // 2. It unlink the DUCRs from shipment.
                JobServiceClient.DisassociateJobDucrsFromShipment(jobIdentifier);
            }
        }

        /// <summary>
        /// Determines whether the ILE messeging for Phase1 is enabled
        /// </summary>
        /// <returns>
        /// True if enabled
        /// </returns>
        private bool IsPhase1ILEMessagingEnabled()
        {
            // The flag is a distributed client setting read by key. A missing row is logged and
            // treated as disabled.
            var enablePhase1ILEMessagingSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");
            if (enablePhase1ILEMessagingSetting == null)
            {
                Logger.Debug(x => x.Message("Cannot find EnablePhase1ILEMessaging key in DistributedClientSetting"));
                return false;
            }
            try
            {
                // The value is parsed as a date using the current culture. An unparsable value
                // throws, the catch logs it, and the method falls through to false.
                DateTime? timeTillWhichThisMessageIsToAllowed = DateTime.Parse(enablePhase1ILEMessagingSetting.Value);

                // Compare returns a positive value only when now is strictly later than the
                // setting. A value one hour in the past gives true, while one in the future, or
                // exactly now, gives false.
                if (DateTime.Compare(DateTime.Now, timeTillWhichThisMessageIsToAllowed.Value) > 0)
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

        /// <summary>
        /// Loads the shipment row by id so both entry points share the same filtering and
        /// allocation logic.
        /// </summary>
        private void AfterShipmentSaved(IEntityIdentifier shipmentIdentifier)
        {
            var shipmentData = m_DataProvider.GetShipmentById(shipmentIdentifier.Id);
            AfterShipmentSaved(shipmentData);
        }

        private void AfterShipmentSaved(IShipmentData shipmentData)
        {
            //Create AIrwaybill for shipment and allocate AWB from transportation
            Logger.Debug(x => x.Message(string.Format("After shipment saved has been invoked with ShipmentID: [{0}]", shipmentData.ShipmentId)));

            // Returns early if any check fails: the type id differs, Master is null, empty or
            // shorter than 12 characters, or the category is not one of two fixed ids. The length
            // check keeps both Substring calls below in range. For example, "434-1234567" (11
            // characters) is skipped, while "434-12345678" gives prefix "434" and number
            // "12345678".
            if (shipmentData.ShipmentTypeId != new Guid("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E") || string.IsNullOrEmpty(shipmentData.Master) || shipmentData.Master.Length < 12 || !new Guid[] { new Guid("F7434D2D-BF06-4523-8B8C-9E3F00A59F64"), new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E") }.Contains(shipmentData.ShipmentCategoryId))
            {
                Logger.Debug(x => x.Message(string.Format("Nothing to do for ShipmentID: [{0}]", shipmentData.ShipmentId)));
                return;
            }

            //// On shipment save Create an airwaybill from the Shipmentmaster
            var airCarrierLookUp = m_LookupService.GetSingleLookup<IAirCarrierLookup>(string.Format("AirWaybillPrefix = '{0}'", shipmentData.Master.Substring(0, 3)));
            // If no air carrier has that waybill prefix, the method returns without logging and
            // without allocating.
            if (airCarrierLookUp == null)
            {
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Calling Transportation service to AllocateAirWaybillInStock for Master AirWaybill: [{0}]", shipmentData.Master)));
            // Substring(4) drops the three-character prefix and the character at index 3, the
            // separator in a value like "434-12345678". The carrier found by prefix is passed
            // along with the shipment identifier.
            TransportationServiceClient.AllocateAirWaybillInStock(shipmentData.Master.Substring(4), m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipmentData.ShipmentId), airCarrierLookUp);
        }

        /// <summary>
        /// Maps the identifier DTO, loads the shipment and converts it to a domain shipment via its
        /// DTO. If the caller has no user record or no "EA" role data, it returns silently and
        /// nothing is sent. suppressPrint is false from HandlePrintManifest and true from
        /// HandleGenerateManifest.
        /// </summary>
        private void PrintManifest(Sequoia.Service.Contracts.Events.Dto.EntityIdentifierDto shipmentIdentifierDto, bool suppressPrint)
        {
            var shipmentIdentifier = Sequoia.Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDomain(shipmentIdentifierDto, m_DomainEntitiesProvider);

            var shipmentData = m_DataProvider.GetShipmentById(shipmentIdentifier.Id);
            IShipment shipment = ShipmentDtoMapper.ToDomain(GetShipmentDtoFromShipmentData(shipmentData), m_DomainEntitiesProvider);

            // The credential comes from the current WCF operation context, which is bound to the
            // thread serving the request, so this must run inside a service call.
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            IUserInformation user = GetUserData(credential);
            if (user == null)
                return;

            // Role data is fetched for the role code "EA" as it stands. Its RoleName and
            // PrintClientName feed the report below.
            IUserRoleInformation userRoleInformation = GetRoleData(user, "EA");
            if (userRoleInformation == null)
                return;

            IShipmentManifest shipmentManifest = new ShipmentManifestImpl.ShipmentManifestMapperImpl(m_DomainEntitiesProvider, m_ServiceClientFactory, credential, m_LookupService).CreateShipmentManifest(shipment, user.FullName);
            // The manifest's Id is set to the shipment id after creation, overriding whatever the
            // mapper assigned.
            shipmentManifest.Id = shipmentIdentifier.Id;

            var reportRefData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportRefData.Author = user.UserName;
            reportRefData.UserRole = userRoleInformation.RoleName;
            reportRefData.PrintClientName = userRoleInformation.PrintClientName;
            // The manifest travels as a DTO in ReportDataSource. ReportName picks the
            // "ShipmentManifest" report, and landscape printing is always on.
            reportRefData.ReportDataSource = ShipmentManifestDtoMapper.ToDto(shipmentManifest);
            reportRefData.ReportName = "ShipmentManifest";
            reportRefData.SiteId = user.SiteId;
            reportRefData.UserId = credential.UserId;
            reportRefData.SuppressPrint = suppressPrint;
            reportRefData.PrintLandscape = true;

            // Sending happens whether or not printing is suppressed; SuppressPrint is passed
            // through in the data itself.
            SerialiseAndSendReferenceData(reportRefData);
        }
    }
}
