/*
 * Builds and sends the print data for a consignment security declaration, reads stored freight
 * status update messages, and returns shipment ocean documents. GeneratePrintCsd loads the
 * declaration for a parent and validates it for commit. It then resolves the caller's user record
 * and the role whose RoleTypeKey is "EA", builds report reference data, sends it, and finally
 * calls AfterCsdPrinted. GetFreightStatusUpdate passes the raw contents of the stored messages to
 * the export message processing client and returns the parsed details. The master and house ocean
 * document operations share one shipment mapper helper and differ only in the DocumentType they
 * set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.ValidationHelper;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.TransportationService.OceanDocumentImpl;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        // SaveConsignmentSecurityDeclaration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        // GetConsignmentSecurityDeclaration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        // DeleteConsignmentSecurityDeclaration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        // GetConsignmentSecurityDeclarationSiteConfiguration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        // PrintConsignmentSecurityDeclaration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        // GenerateConsignmentSecurityDeclaration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        private void GeneratePrintCsd(EntityIdentifierDto parentIdentifierDto, bool suppressPrint)
        {
            // Converts the DTO to a domain identifier. The DTO itself is kept and later used as
            // the report data source.
            var parentId = parentIdentifierDto.ToDomain(m_DomainEntitiesProvider);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // The declaration is looked up by its parent identifier, not by its own ID.
            // GetConsignmentSecurityDeclaration uses this same provider call.
            var declaration = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclaration(parentId, credential);
            // The validation name depends on the mode: Generate when printing is suppressed, Print
            // otherwise.
            var name = suppressPrint ? "Generate Consignment Security Declaration Validation" : "Print Consignment Security Declaration Validation";
            // Validation runs before any user or role lookup and before any print data is built.
            ValidateMethods.Validate<IConsignmentSecurityDeclaration, ConsignmentSecurityDeclarationFault>(declaration, ValidationType.Commit, name);

            var userInformation = GetUserData(credential);
            // When the user service returns no user, the method returns without sending print data
            // and without calling AfterCsdPrinted. The Print and Generate operations still return
            // their normal response.
            if (userInformation == null) return;

            var roleInformation = GetRoleData(userInformation);
            // GetRoleData returns null when the user has no role information or has no role whose
            // key matches "EA" (ignoring case). In that case nothing is sent.
            if (roleInformation == null) return;

            var printReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            printReferenceData.Author = userInformation.UserName;
            printReferenceData.UserRole = roleInformation.RoleName;
            printReferenceData.PrintClientName = roleInformation.PrintClientName;
            // Unlike the collection and delivery notes, which pass a populated report object, this
            // report is given only the parent identifier DTO as its data source.
            printReferenceData.ReportDataSource = parentIdentifierDto;
            printReferenceData.ReportName = "ConsignmentSecurityDeclaration";
            printReferenceData.SiteId = userInformation.SiteId;
            printReferenceData.UserId = credential.UserId;
            // True when called from GenerateConsignmentSecurityDeclaration and false when called
            // from PrintConsignmentSecurityDeclaration.
            printReferenceData.SuppressPrint = suppressPrint;
            SerialiseAndSendReferenceData(printReferenceData);
            // Runs only after the reference data has been sent, and it runs in both print and
            // generate modes.
            AfterCsdPrinted(declaration);
        }

        /// <summary>
        /// WCF does not create a transaction scope for this read-only operation.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetFreightStatusUpdateResponse GetFreightStatusUpdate(GetFreightStatusUpdateRequest request)
        {
            var parentIdentifer = request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Retrieving List of FSU Messages with parent ID: [{0}]",
                                        parentIdentifer.Id));
            // Messages are fetched by the parent's Guid alone. The parent's entity type plays no
            // part in the query.
            var fsuMessages = m_DataProvider.GetFreightStatusUpdates(parentIdentifer.Id);
            if (fsuMessages == null || !fsuMessages.Any())
            {
                // When the data provider returns null or no messages, the response is returned
                // with no status updates set, and the message processing service is not called.
                return new GetFreightStatusUpdateResponse();
            }
            var freightStatusUpdate = m_DomainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdate>();
            // Only each stored message's content is forwarded, in the order the data provider
            // returned them. The service's parsed details become the entity's StatusUpdates.
            freightStatusUpdate.StatusUpdates = ExportMessageProcessingServiceClient.GetFreightStatusUpdateDetails(fsuMessages.Select(x => x.MessageContent).ToList());

            var fsuResponse = new GetFreightStatusUpdateResponse { FreightStatusUpdates = FreightStatusUpdateDtoMapper.ToDto(freightStatusUpdate) };
            return fsuResponse;
        }

        // GetEnterpriseAirWaybillConfiguration: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentMasterOceanDocumentResponse GetShipmentMasterOceanDocument(
            GetShipmentMasterOceanDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Master Ocean Document for Shipment ID [{0}]",
                request.ParentIdentifier.EntityId));
            // Master and house documents are built by the same shipment mapping. Only the type set
            // on the next line tells them apart.
            var oceanDocument = GetOceanDocumentMappedFromShipment(request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider));
            oceanDocument.DocumentType = OceanDocumentType.ShipmentMaster;
            return new GetShipmentMasterOceanDocumentResponse
            {
                OceanDocument = OceanDocumentDtoMapper.ToDto(oceanDocument)
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentHouseOceanDocumentResponse GetShipmentHouseOceanDocument(GetShipmentHouseOceanDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get House Ocean Document for Shipment ID [{0}]",
                request.ParentIdentifier.EntityId));
            var oceanDocument = GetOceanDocumentMappedFromShipment(request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider));
            // Set after mapping, so the DTO reports ShipmentHouse for the same mapped data that
            // the master operation returns as ShipmentMaster.
            oceanDocument.DocumentType = OceanDocumentType.ShipmentHouse;
            return new GetShipmentHouseOceanDocumentResponse
            {
                OceanDocument = OceanDocumentDtoMapper.ToDto(oceanDocument)
            };
        }

        /// <summary>
        /// A new mapper is created on each call with the current call's credential, so no mapper
        /// state is shared between requests.
        /// </summary>
        private IOceanDocument GetOceanDocumentMappedFromShipment(IEntityIdentifier shipmentIdentifier)
        {
            var oceanDocumentMapper = new OceanDocumentShipmentMapper(m_ServiceClientFactory,
                m_DomainEntitiesProvider, m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current));
            return oceanDocumentMapper.GetOceanDocumentMappedFromShipment(shipmentIdentifier);
        }
    }
}
