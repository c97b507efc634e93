/*
 * Creates, reads and updates shipments through the data provider, forwards process requests to the
 * orchestration service and builds a CDS finalisation error report. Creation maps the request DTO
 * to a domain shipment, stamps the times, the caller and a fixed initial state, validates it,
 * converts it to a data object, stores it and returns the request DTO with the stored id and
 * reference. Reads fetch data objects by reference, id or query and expand them to DTOs with their
 * lookups resolved, giving a null record when nothing matches. Updates load the live record with
 * the same reference, check it and the incoming data, then save the incoming changes mapped onto
 * it. The report path resolves the responsible user, role, declaration and job, serialises the
 * report to XML and hands it to the report queue.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.ServiceContracts;

namespace CYRETIX.Sequoia.ShipmentService
{
    public partial class ShipmentService : IShipmentService
    {
        /// <summary>
        /// One static logger serves the whole partial class: inside a static field initializer
        /// GetCurrentMethod returns the type initializer, so DeclaringType is ShipmentService and
        /// every partial file logs under that type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Asks the orchestration service to run the named server process for one shipment, passing
        /// the client name from m_ClientIdentityService and the given user id; a fresh client is
        /// taken from the factory on each call and nothing is returned.
        /// </summary>
        private void InvokeOrchesrationEngineServerProcess(IEntityIdentifier shipmentIdentifierToProcess, string processToInvoke, Guid userId)
        {
            var orchestrationServiceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();

            Logger.Debug(x => x.Message("Forwarding request to send {0} for shipment ID {1}", processToInvoke, shipmentIdentifierToProcess.Id));

            orchestrationServiceClient.InvokeServerProcess(shipmentIdentifierToProcess, processToInvoke, m_ClientIdentityService.ClientName, userId);
        }

        /// <summary>
        /// Both mapping helpers convert an identifier DTO through the same mapper call with the
        /// shared domain entities provider, so they give equal results for the same input.
        /// </summary>
        private IEntityIdentifier MapEntityIdentifier(EntityIdentifierDto entityIdentifier)
        {
            return EntityIdentifierDtoMapper.ToDomain(entityIdentifier, m_DomainEntitiesProvider);
        }

        private IEntityIdentifier MapEntityIdentifierForLinking(EntityIdentifierDto entityIdentifier)
        {
            return EntityIdentifierDtoMapper.ToDomain(entityIdentifier, m_DomainEntitiesProvider);
        }

        #region CreateShipment

        /// <summary>
        /// Creates a shipment: the request DTO becomes a domain object, is stamped and validated,
        /// is converted to a data object and stored, and the request's own DTO is sent back with
        /// the stored id and reference filled in.
        /// </summary>
        private CreateShipmentResponse CreateShipmentInternal(CreateShipmentRequest createShipmentRequest)
        {
            Logger.Debug("Starting CreateShipment process");

            var shipment = ShipmentDtoMapper.ToDomain(createShipmentRequest.ShipmentRecord, m_DomainEntitiesProvider);
            // Creation and modification share one local DateTime.Now value, so a new shipment
            // starts with CreatedOn equal to ModifiedOn.
            shipment.CreatedOn = shipment.ModifiedOn = DateTime.Now;

            // Without a credential in the current operation context the user fields stay as mapped
            // from the DTO and creation still goes ahead.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential != null)
            {
                shipment.CreatedBy = shipment.ModifiedBy = credential.UserId;
            }

            // Every new shipment is put in the state whose lookup Id equals this fixed Guid,
            // replacing whatever state the caller sent; the state time is stamped just after.
            shipment.ShipmentState = m_LookupService.GetSingleLookup<IShipmentStateLookup>(String.Format("Id = '{0}'", Guid.Parse("6BE32D73-52E5-47C8-9F50-9E79011F0E3E")));
            shipment.ShipmentStateDateTime = DateTime.Now;

            Logger.Debug("Validating shipment object");
            // Validation throws InvalidOperationException listing every error before anything is
            // written, so an invalid shipment never reaches the data provider.
            ValidateShipment(shipment);

            // The conversion reads ids from ShipmentType, ShipmentCategory and ShipmentState
            // without null checks, so all three must be set here, which is why the state is
            // assigned above first.
            var shipmentData = GetShipmentDataObjectFromDomainObject(shipment);

            Logger.Debug("Calling data provider CreateShipment method");
            var result = m_DataProvider.CreateShipment(shipmentData);

            // Ensure response contains shipment reference and Id.
            var shipmentDto = createShipmentRequest.ShipmentRecord;
            // The response reuses the request's DTO object, with only the id and reference
            // overwritten from the stored result.
            shipmentDto.ShipmentId = result.ShipmentId;
            shipmentDto.ShipmentReference = result.ShipmentReference;
            
            // send event for data provider create shipment
            AfterShipmentSaved(result);

            return new CreateShipmentResponse
            {
                ShipmentRecord = shipmentDto
            };
        }

        #endregion CreateShipment

        #region GetShipment

        /// <summary>
        /// The returned response keeps a null ShipmentRecord when the data provider finds no
        /// shipment for the reference instead of throwing; a found one is expanded into a DTO with
        /// its lookups resolved.
        /// </summary>
        private GetShipmentResponse ResolveShipmentByReference(GetShipmentRequest getShipmentRequest)
        {
            var getShipmentResponse = new GetShipmentResponse();

            Logger.Debug(x => x.Message("Calling GetShipment for shipment reference [{0}]", getShipmentRequest.ShipmentReference));

            var foundShipment = m_DataProvider.GetShipment(getShipmentRequest.ShipmentReference);

            if (foundShipment == null)
            {
                Logger.Debug(x => x.Message("No shipment retrieved for shipment reference [{0}]", getShipmentRequest.ShipmentReference));
                return getShipmentResponse;
            }

            getShipmentResponse.ShipmentRecord = GetShipmentDtoFromShipmentData(foundShipment);

            return getShipmentResponse;
        }

        /// <summary>
        /// Works like the reference lookup but keyed by id; callers detect a missing shipment by
        /// checking ShipmentRecord for null.
        /// </summary>
        private GetShipmentResponse ResolveShipmentById(GetShipmentByIdRequest getShipmentRequest)
        {
            var getShipmentResponse = new GetShipmentResponse();

            Logger.Debug(x => x.Message("Calling GetShipment for shipment Id [{0}]", getShipmentRequest.ShipmentId));

            var foundShipment = m_DataProvider.GetShipmentById(getShipmentRequest.ShipmentId);

            if (foundShipment == null)
            {
                Logger.Debug(x => x.Message("No shipment retrieved for shipment Id [{0}]", getShipmentRequest.ShipmentId));
                return getShipmentResponse;
            }

            getShipmentResponse.ShipmentRecord = GetShipmentDtoFromShipmentData(foundShipment);

            return getShipmentResponse;
        }

        /// <summary>
        /// Runs the request's query through the data provider and maps only the first match; a null
        /// or empty result gives a null ShipmentRecord and any further matches are dropped.
        /// </summary>
        private GetShipmentResponse ResolveShipmentsByQuery(GetShipmentByQueryRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Shipment by Sequoia query"));

            var shipments = m_DataProvider.GetShipmentsBySequoiaQuery(request.Query.ToDomain());
            return new GetShipmentResponse
            {
                ShipmentRecord = shipments != null && shipments.Any() ? GetShipmentDtoFromShipmentData(shipments.First()) : null
            };
        }

        #endregion GetShipment

        #region UpdateShipment
        
        /// <summary>
        /// Updates the shipment named by its reference: the incoming DTO is mapped, stamped with
        /// the caller and time, checked against the stored non-deleted record, validated, mapped
        /// onto that record and saved.
        /// </summary>
        private UpdateShipmentResponse UpdateShipmentInternal(UpdateShipmentRequest updateShipmentRequest)
        {
            var shipmentUpdateFromDomain = updateShipmentRequest.Shipment.ToDomain(m_DomainEntitiesProvider);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
                //credential can not be null here, our service layer will have returned an error if credential was null

            shipmentUpdateFromDomain.ModifiedOn = DateTime.Now;
            // ModifiedOn and ModifiedBy come from the server clock and the caller's credential,
            // replacing whatever the DTO held.
            shipmentUpdateFromDomain.ModifiedBy = credential.UserId;

            Logger.Debug(x => x.Message(string.Format("Received a request to update Shipment with reference: [{0}].", updateShipmentRequest.Shipment.ShipmentReference) + "Calling DataProvider to retrieve existing shipment"));
            // Single quotes in the reference are doubled, so AB'12 becomes AB''12 and stays one
            // literal in the query; IsDeleted = 0 skips soft-deleted rows and FirstOrDefault
            // yields null when no live shipment matches.
            var existingShipment = m_DataProvider.GetShipmentsBySequoiaQuery(new SequoiaQuery(string.Format("ShipmentReference = '{0}' AND IsDeleted = 0", shipmentUpdateFromDomain.ShipmentReference?.Replace("'", "''")))).FirstOrDefault();

            Logger.Debug(x=>x.Message("Validating existing shipment for an update"));
            // Both checks run before UpdateShipment, in this order: first the stored record, which
            // may be null, then the incoming data.
            CanShipmentBeUpdated(existingShipment);

            Logger.Debug(x => x.Message("Validating requested update for shipment"));
            ValidateShipmentUpdateFrom(shipmentUpdateFromDomain);


            Logger.Debug(x => x.Message(string.Format("Calling DataProvider to update Shipment with reference:[{0}]", shipmentUpdateFromDomain.ShipmentReference)));
            // The data provider receives the existing record with the incoming changes mapped onto
            // it, not the mapped request itself.
            m_DataProvider.UpdateShipment(MapToExistingShipment(shipmentUpdateFromDomain, existingShipment));

            return new UpdateShipmentResponse();
        }

        #endregion UpdateShipment
        
        #region ProcessShipmentFinalisationFailure

        /// <summary>
        /// Builds the CDS finalisation error report for a shipment and queues it for the report
        /// engine; author, role and site come from the shipment's last modifier or creator, and the
        /// job reference from the job linked to the declaration carrying the request's UCR.
        /// </summary>
        private void GenerateCdsFinalisationErrorReport(
            ProcessShipmentFinalisationFailureRequest request,
            IShipmentData shipment)
        {
            // ModifiedBy is used unless it is Guid.Empty, then CreatedBy: a shipment never
            // modified reports its creator. This id is also stored as the report's UserId.
            var providerIdToUse = 
                shipment.ModifiedBy != Guid.Empty 
                        ? shipment.ModifiedBy 
                        : shipment.CreatedBy;

            var userInformation = UserService.GetUserInformationById(providerIdToUse);

            var consignmentRole = string.Empty;
            IJobHeader job = null;
            var consignmentShipmentTypeId = Guid.Parse("FD44801B-35ED-47BA-BEBA-9E3F00A74B2E");
            // Shipments whose type id equals this Guid look up the EA role and every other type
            // the EO role; GetRoleData matches the key ignoring case after trimming the stored
            // key.
            consignmentRole = consignmentShipmentTypeId.Equals(shipment.ShipmentTypeId) ? "EA" : "EO";

            // A missing user gives no role, leaving role name and print client null in the report.
            var roleInformation = userInformation != null ? GetRoleData(userInformation, consignmentRole) : null;

            //Find the matching cds declaration and then the Job linked to it 
            var sequoiaQuery = new SequoiaQuery(string.Format("[DeclarationUcr] = '{0}'", request.Ucr?.Replace("'", "''")));
            // The query built above doubles single quotes in the UCR so it stays one literal; only
            // the first matching declaration is used, and with none found job stays null.
            var cdsDecl = CdsDeclarationServiceClient.GetCdsDeclarationInformation(sequoiaQuery).FirstOrDefault();

            if (cdsDecl != null)
            {
                // The declaration id is wrapped as an identifier for the linking service; when no
                // job is linked, JobReference is left null.
                var declarationId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDecl.CdsDeclarationId);
                
                var jobId = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationId);

                if (jobId != null)
                {
                    job = JobServiceClient.GetJob(jobId.Id, m_DomainEntitiesProvider);
                }
            }

            // The report data copies the failure details from the request as received, adding only
            // the job reference.
            var reportData = 
                new CdsFinalisationErrorReportData
                    {
                        Ucr = request.Ucr, Mucr = request.Mucr, ActionCode = request.ActionCode, Errors = request.Errors, 
                        MessageCode = request.MessageCode, MovementReference = request.MovementReference, 
                        OperationType = request.OperationType, ReceivedTime = request.ReceivedTime, JobReference = job?.JobReference
                    };

            var reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            reportReferenceData.EntityId = shipment.ShipmentId;
            reportReferenceData.Author = userInformation?.UserName;
            reportReferenceData.UserRole = roleInformation?.RoleName;
            reportReferenceData.PrintClientName = roleInformation?.PrintClientName;
            // The report content travels as XML inside the reference data, which is
            // binary-serialised again when queued.
            reportReferenceData.ReportDataSource = m_XmlSerialisation.SerializeObjectToXml(reportData);
            reportReferenceData.ReportName = "CdsFinalisationErrorReport";
            // A missing user gives the default SiteId value rather than failing.
            reportReferenceData.SiteId = (userInformation?.SiteId).GetValueOrDefault();
            reportReferenceData.UserId = providerIdToUse;
            reportReferenceData.PrintLandscape = false; 

            // Queue failures are logged inside SerialiseAndSendReferenceData and not rethrown, so
            // the caller carries on even when the report is not queued.
            SerialiseAndSendReferenceData(reportReferenceData);
        }

        #endregion ProcessShipmentFinalisationFailure
    }
}
