using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Enum.PrintService;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Extensions;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Sorting;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ProcessMessageService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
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
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveConsignmentSecurityDeclarationResponse SaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request)
        {
            var parentIdentifier = request.ConsignmentSecurityDeclaration.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);

            var originalDeclaration = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclaration(parentIdentifier, GetCredentialFromOperationContext(OperationContext.Current));

            var declarationToSave = ConsignmentSecurityDeclarationConverter.ToDomain(request.ConsignmentSecurityDeclaration, m_DomainEntitiesProvider);

            ValidationHelper.ValidateMethods.Validate<IConsignmentSecurityDeclaration, ConsignmentSecurityDeclarationFault>(originalDeclaration, declarationToSave);

            var declarationIdentifier = m_ConsignmentSecurityDeclarationProvider.SaveConsignmentSecurityDeclaration(declarationToSave, GetCredentialFromOperationContext(OperationContext.Current));

            return new SaveConsignmentSecurityDeclarationResponse
            {
                ConsignmentSecurityDeclarationIdentifier = declarationIdentifier.ToDto()
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsignmentSecurityDeclarationResponse GetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request)
        {
            var identifier = request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);

            IConsignmentSecurityDeclaration csd = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclaration(identifier, GetCredentialFromOperationContext(OperationContext.Current));

            if (csd == null)
            {
                Logger.Warn(formatMessage:LoggingMessages.ConsignmentSecurityDeclarationParentCannotBeFoundWithIdFormat, parameters:request.ParentIdentifier.EntityId);
            }

            return new GetConsignmentSecurityDeclarationResponse
            {
                ConsignmentSecurityDeclaration = csd != null ? ConsignmentSecurityDeclarationConverter.ToDto(csd, ExportMessageProcessingServiceClient) : null
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteConsignmentSecurityDeclarationResponse DeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request)
        {
            var identifier = request.ConsignmentSecurityDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            m_ConsignmentSecurityDeclarationProvider.DeleteConsignmentSecurityDeclaration(identifier, GetCredentialFromOperationContext(OperationContext.Current));

            return new DeleteConsignmentSecurityDeclarationResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            var identifier = request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);

            var csdConfiguration = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclarationSiteConfiguration(identifier, GetCredentialFromOperationContext(OperationContext.Current));

            return new GetConsignmentSecurityDeclarationSiteConfigurationResponse
                       {
                           ConsignmentSecurityDeclarationSiteConfiguration = csdConfiguration.ToDto()
                       };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public PrintConsignmentSecurityDeclarationResponse PrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request)
        {
            GeneratePrintCsd(request.ParentIdentifier, false);

            return new PrintConsignmentSecurityDeclarationResponse();
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GenerateConsignmentSecurityDeclarationResponse GenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request)
        {
            GeneratePrintCsd(request.ParentIdentifier, true);

            return new GenerateConsignmentSecurityDeclarationResponse();
        }

        private void GeneratePrintCsd(EntityIdentifierDto parentIdentifierDto, bool suppressPrint)
        {
            var parentId = parentIdentifierDto.ToDomain(m_DomainEntitiesProvider);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var declaration = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclaration(parentId, credential);
            var name = suppressPrint ? "Generate Consignment Security Declaration Validation" : "Print Consignment Security Declaration Validation";
            ValidationHelper.ValidateMethods.Validate<IConsignmentSecurityDeclaration, ConsignmentSecurityDeclarationFault>(declaration, ValidationType.Business, name);

            var userInformation = GetUserData(credential);
            if (userInformation == null) return;

            var roleInformation = GetRoleData(userInformation);
            if (roleInformation == null) return;

            var printReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();
            printReferenceData.Author = userInformation.UserName;
            printReferenceData.UserRole = roleInformation.RoleName;
            printReferenceData.PrintClientName = roleInformation.PrintClientName;
            printReferenceData.ReportDataSource = parentIdentifierDto;
            printReferenceData.ReportName = "ConsignmentSecurityDeclaration";
            printReferenceData.SiteId = userInformation.SiteId;
            printReferenceData.UserId = credential.UserId;
            printReferenceData.SuppressPrint = suppressPrint;
            SerialiseAndSendReferenceData(printReferenceData);
            AfterCsdPrinted(declaration);
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetFreightStatusUpdateResponse GetFreightStatusUpdate(GetFreightStatusUpdateRequest request)
        {
            var parentIdentifer = request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Retrieving List of FSU Messages with parent ID: [{0}]",
                                        parentIdentifer.Id));
            var fsuMessages = m_DataProvider.GetFreightStatusUpdates(parentIdentifer.Id);
            if (fsuMessages == null || !fsuMessages.Any())
            {
                return new GetFreightStatusUpdateResponse();
            }
            var freightStatusUpdate = m_DomainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdate>();
            freightStatusUpdate.StatusUpdates = ExportMessageProcessingServiceClient.GetFreightStatusUpdateDetails(fsuMessages.Select(x => x.MessageContent).ToList());

            var fsuResponse = new GetFreightStatusUpdateResponse { FreightStatusUpdates = FreightStatusUpdateDtoMapper.ToDto(freightStatusUpdate) };
            return fsuResponse;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            try
            {
                EnterpriseAirWaybill enterpriseAirWaybill = m_DataProvider.GetEnterpriseAirWaybillConfiguration();

                return new GetEnterpriseAirWaybillConfigurationResponse
                {
                    EnterpriseAirWaybillConfiguration = enterpriseAirWaybill.ToDto()
                };
            }
            catch (Exception exception)
            {
                throw exception.WrapForServiceFaultException();
            }
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetShipmentMasterOceanDocumentResponse GetShipmentMasterOceanDocument(
            GetShipmentMasterOceanDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Master Ocean Document for Shipment ID [{0}]",
                request.ParentIdentifier.EntityId));
            var oceanDocument = GetOceanDocumentMappedFromShipment(request.ParentIdentifier.ToDomain(m_DomainEntitiesProvider));
            oceanDocument.DocumentType = OceanDocumentType.Master;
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
            oceanDocument.DocumentType = OceanDocumentType.House;
            return new GetShipmentHouseOceanDocumentResponse
            {
                OceanDocument = OceanDocumentDtoMapper.ToDto(oceanDocument)
            };
        }

        private IOceanDocument GetOceanDocumentMappedFromShipment(IEntityIdentifier shipmentIdentifier)
        {
            var oceanDocumentMapper = new OceanDocumentShipmentMapper(m_ServiceClientFactory,
                m_DomainEntitiesProvider, m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current));
            return oceanDocumentMapper.GetOceanDocumentMappedFromShipment(shipmentIdentifier);
        }
    }
}
