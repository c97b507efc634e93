/*
 * Holds the service operations for freight status updates, consignment security declarations, site
 * and enterprise transport configuration, and saving and deleting ocean documents. Each operation
 * maps request DTOs to domain objects through the mappers and the domain entities provider. It
 * then hands the work to the data provider, a declaration implementation class, the configuration
 * service client or the ocean-document link helpers, and maps any result back into a response DTO.
 * Print and Generate share GeneratePrintCsd and differ only in the suppressPrint flag they pass.
 * SaveOceanDocument creates or updates a record depending on whether its ID is empty, and links
 * the parent only on create. DeleteOceanDocument unlinks the parent first and then deletes the
 * record.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using CYRETIX.Sequoia.TransportationService.Model;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration;
using CYRETIX.Sequoia.TransportationService.CsdImplementation;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.TransportationService
{
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Save Freight Status Update.
        /// </summary>
        /// <param name="request">Request object to Save Freight Status Update.</param>
        /// <returns>Response object.</returns>
        public SaveFreightStatusUpdateResponse SaveFreightStatusUpdate(SaveFreightStatusUpdateRequest request)
        {
            // Maps the message DTO to a domain entity first. The air waybill prefix and master
            // number logged next are read from that entity.
            var freightStatusUpdate = FreightStatusUpdateMessageDtoMapper.ToDomain(request.FreightStatusUpdateMessage, m_DomainEntitiesProvider);
            Logger.Debug(m => m.Message("Processing request to Save FreightStatusUpdate for AirWaybill: [{0}]", String.Format("{0}-{1}", freightStatusUpdate.AirWaybillPrefix, freightStatusUpdate.AirWaybillMaster)));

            // Converts the domain entity into the data provider's model before saving.
            var freightStatusUpdateData = freightStatusUpdate.ToData();
            Logger.Debug(m => m.Message("Passing FreightStatusUpdateData object to data provider"));

            m_DataProvider.SaveFreightStatusUpdate(freightStatusUpdateData);

            // The response carries no data, so the caller gets no identifier for the saved update.
            return new SaveFreightStatusUpdateResponse();
        }

        /// <summary>
        /// Save Consignment Security Declaration.
        /// </summary>
        /// <param name="request">Request object to save consignment security declaration.</param>
        /// <returns>A response object containing the saved consignment security declaration.</returns>
        public SaveConsignmentSecurityDeclarationResponse SaveConsignmentSecurityDeclaration(SaveConsignmentSecurityDeclarationRequest request)
        {
            // Map the data transfer object to a domain entity
            var csdToSave = ConsignmentSecurityDeclarationDtoMapper.ToDomain(request.ConsignmentSecurityDeclaration, m_DomainEntitiesProvider);

            // An empty Guid marks a declaration that has not been saved yet. Any other ID is
            // treated as an update.
            Logger.Debug(arg => arg.Message("Processing request to {0}",
                     (csdToSave.Id == Guid.Empty) ? "save a new Consignment Security Declaration" : "update Consignment Security Declaration with ID [{0}]", csdToSave.Id));

            // Create an instance of the consignment security declaration implementation and invoke the method
            var savedDeclaration = new ConsignmentSecurityDeclarationImpl(m_DataProvider, GetCredentialFromOperationContext(OperationContext.Current), m_DomainEntitiesProvider, m_ServiceClientFactory).SaveCsd(csdToSave);

            // The logged ID is read from the object SaveCsd returns, not from the request.
            Logger.Debug(arg => arg.Message("Saved Consignment Security Declaration with ID [{0}]", savedDeclaration.Id));

            // Map entity to a data transfer object and attach it to the response
            var response = new SaveConsignmentSecurityDeclarationResponse
            {
                ConsignmentSecurityDeclaration = ConsignmentSecurityDeclarationDtoMapper.ToDto(savedDeclaration)

            };

            // The response carries the declaration as returned by SaveCsd, mapped back into a DTO.
            return response;
        }

        /// <summary>
        /// Get Consignment Security Declaration
        /// </summary>
        /// <param name="request">Request object to get consignment security declaration.</param>
        /// <returns>A response object containing the requested consignment security declaration.</returns>
        public GetConsignmentSecurityDeclarationResponse GetConsignmentSecurityDeclaration(GetConsignmentSecurityDeclarationRequest request)
        {
            // The request carries the parent's identifier, and the declaration is looked up
            // through that parent rather than by its own ID.
            var identifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            Logger.Debug(arg => arg.Message("Received a request to Get ConsignmentSecurityDeclaration with ID {0}", request.ParentIdentifier.EntityId));
            // This is the same provider call that GeneratePrintCsd uses, so reading and printing
            // resolve a declaration the same way.
            var consignmentSecurityDeclaration = m_ConsignmentSecurityDeclarationProvider.GetConsignmentSecurityDeclaration(identifier, credential);
            var response = new GetConsignmentSecurityDeclarationResponse
            {
                ConsignmentSecurityDeclaration = ConsignmentSecurityDeclarationDtoMapper.ToDto(consignmentSecurityDeclaration)
            };
            return response;
        }

        /// <summary>
        /// Deletes a ConsignmentSecurityDeclaration
        /// </summary>
        /// <param name="request">Request object to delete consignment security declaration.</param>
        /// <returns>Empty response object.</returns>
        public DeleteConsignmentSecurityDeclarationResponse DeleteConsignmentSecurityDeclaration(DeleteConsignmentSecurityDeclarationRequest request)
        {
            // The deletion implementation is given the entity linking service as well as the data
            // provider.
            var csdImplementation = new CsdImplementation.CsdImplementation(m_DataProvider, EntityLinkingService);
            // The declaration is passed as its raw EntityId, and the parent as a domain
            // identifier.
            csdImplementation.DeleteConsignmentSecurityDeclaration(request.ConsignmentSecurityDeclarationIdentifer.EntityId,
                                                                   EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider));
            return new DeleteConsignmentSecurityDeclarationResponse();
        }

        /// <summary>
        /// Get Consignment Security Declaration Site Configuration.
        /// </summary>
        /// <param name="request">Request object to Get Consignment Security Declaration Site Configuration.</param>
        /// <returns>Response object.</returns>
        public GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            var identifier = EntityIdentifierDtoMapper.ToDomain(request.SiteIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Reveived request to Consignment Security Declaration Configuration with Site ID [{0}]", identifier.Id));
            // The configuration client may return null for a site.
            var configuration = TransportationConfigurationServiceClient.GetConsignmentSecurityDeclarationConfiguration(identifier);
            // A null configuration is not mapped. The response then carries null for the
            // configuration instead of an empty DTO.
            return new GetConsignmentSecurityDeclarationSiteConfigurationResponse
            {
                ConsignmentSecurityDeclarationConfiguration = configuration != null ? ConsignmentSecurityDeclarationConfigurationDtoMapper.ToDto(configuration) : null
            };
        }

        /// <summary>
        /// Processes the request to print a CSD.
        /// </summary>
        public PrintConsignmentSecurityDeclarationResponse PrintConsignmentSecurityDeclaration(PrintConsignmentSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to print CSD"));
            PrintConsignmentSecurityDeclarationResponse response = new PrintConsignmentSecurityDeclarationResponse();
            // Passing false means the client is told when the report is ready to print.
            GeneratePrintCsd(request.ParentIdentifier, false);

            return response;
        }

        /// <summary>
        /// Processes the request to generate a CSD.
        /// </summary>
        public GenerateConsignmentSecurityDeclarationResponse GenerateConsignmentSecurityDeclaration(GenerateConsignmentSecurityDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to generate CSD"));
            GenerateConsignmentSecurityDeclarationResponse response = new GenerateConsignmentSecurityDeclarationResponse();
            // Passing true builds and sends the same report data, but the client is not prompted
            // to print.
            GeneratePrintCsd(request.ParentIdentifier, true);
            return response;
        }

        /// <summary>
        /// Get Enterprise AirWaybill Configuration.
        /// </summary>
        /// <param name="request">Request object to Get Enterprise AirWaybill Configuration.</param>
        /// <returns>Response object.</returns>
        public GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Received a request to Get Enterprise AirWaybill Configuration. Calling Transportation Configuration Service to Get Enterprise AirWaybill Configuration."));
            IEnterpriseAirWaybillConfiguration enterpriseAirWaybillConfiguration =
                    TransportationConfigurationServiceClient.GetEnterpriseAirWaybillConfiguration();
            // When no enterprise configuration exists, an empty response is returned with
            // AirWaybillConfiguration unset.
            if (enterpriseAirWaybillConfiguration == null)
            {
                return new GetEnterpriseAirWaybillConfigurationResponse();
            }
            else
            {
                return new GetEnterpriseAirWaybillConfigurationResponse { AirWaybillConfiguration = EnterpriseAirWaybillConfigurationDtoMapper.ToDto(enterpriseAirWaybillConfiguration) };
            }
        }

        /// <summary>
        /// Save Ocean document.
        /// </summary>
        /// <param name="request">Request object to save ocean document.</param>
        /// <returns>Response object.</returns>
        public SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to save ocean document"));
            var oceanDocument =
                OceanDocumentDtoMapper.ToDomain(request.OceanDocument, m_DomainEntitiesProvider);
            // Vessel names longer than 19 characters are cut to their first 19 characters; a
            // 25-character name keeps only characters 1 to 19, and a name of 19 characters or
            // fewer is left unchanged. The cut is made before ToData, so the stored data holds the
            // shortened value.
            if (oceanDocument.OceanVessel.Length > 19)
                oceanDocument.OceanVessel = oceanDocument.OceanVessel.Substring(0, 19);
            var oceanDocumentData = oceanDocument.ToData();
            // An empty document ID means the document is new and must be created. Any other ID
            // updates the existing record.
            if (oceanDocumentData.OceanDocumentId.Equals(Guid.Empty))
            {
                // The create call returns the stored data. Its generated ID is copied back so the
                // link call below can refer to the new record.
                var createdData = m_DataProvider.CreateOceanDocument(oceanDocumentData);
                oceanDocumentData.OceanDocumentId = createdData.OceanDocumentId;
                // Only newly created documents are linked, to the Parent given in the request DTO.
                // Updates leave existing links untouched.
                LinkOceanDocumentToParent(oceanDocumentData.OceanDocumentId,
                                              EntityIdentifierDtoMapper.ToDomain(request.OceanDocument.Parent,
                                                                               m_DomainEntitiesProvider));
            }
            else
                m_DataProvider.UpdateOceanDocument(oceanDocumentData);
            // No data is returned, so the caller gets neither the new document's ID nor the saved
            // values.
            return new SaveOceanDocumentResponse();
        }

        /// <summary>
        /// Delete ocean document.
        /// </summary>
        /// <param name="request">Request object to Delete Ocean Document.</param>
        /// <returns>Response object.</returns>
        public DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request)
        {
            // Maps the document's own identifier. The parent identifier is mapped separately on
            // the next call.
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DocumentIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to delete Ocean document with ID [{0}]", oceanDocumentIdentifier.Id));
            // The unlink runs before the delete. If the parent type is unsupported, the exception
            // is thrown here and the record is not deleted.
            UnlinkOceanDocumentFromParent(oceanDocumentIdentifier, EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider));
            Logger.Debug(x => x.Message("Invoking data provider to delete Ocean document with ID [{0}]", oceanDocumentIdentifier.Id));
            // The data provider deletes by Guid alone, using the ID taken from the mapped
            // identifier.
            m_DataProvider.DeleteOceanDocument(oceanDocumentIdentifier.Id);
            return new DeleteOceanDocumentResponse();
        }
    }
}
