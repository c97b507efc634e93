/*
 * Returns the ocean document for a consolidation and sends ocean-document link and unlink calls to
 * the entity linking service according to the parent's type. GetConsolidationOceanDocument builds
 * a consolidation mapper from the service client factory, the domain entities provider, the data
 * provider and the caller's credential. It maps the document for the parent and marks it as a
 * consolidation document. The two private helpers are used by SaveOceanDocument and
 * DeleteOceanDocument. They switch on the parent identifier's EntityType string: "IShipment" and
 * "IConsolidation" choose a linking-service call, and any other value throws
 * ArgumentOutOfRangeException.
 */
#region using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.ServiceContracts;
using CYRETIX.Sequoia.TransportationService.OceanDocumentImpl;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;

#endregion

namespace CYRETIX.Sequoia.TransportationService
{
    /// <summary>
    /// RENSAVIA Transportation Service
    /// </summary>
    public partial class TransportService : ITransportationService
    {
        /// <summary>
        /// Gets the consolidation ocean document.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Ocean Document data transfer object for specific consolidation.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetConsolidationOceanDocumentResponse GetConsolidationOceanDocument(GetConsolidationOceanDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Consolidation Ocean Document for Consolidation ID [{0}]", request.ParentIdentifier.EntityId));

            // The mapper takes the credential of the current WCF call, so this operation has to
            // run inside a service call where OperationContext.Current is set.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var mapper = new OceanDocumentConsolidationMapper(m_ServiceClientFactory, m_DomainEntitiesProvider, m_DataProvider, credential);
            // Converts the request's parent DTO into a domain identifier, which is what the mapper
            // expects.
            var parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);
            var document = mapper.GetOceanDocumentMappedFromConsolidation(parentIdentifier);
            // The type is set here, after mapping, so the response marks the document as a
            // consolidation document. The shipment master and house operations set their own types
            // in the same way.
            document.DocumentType = OceanDocumentType.Consolidation;
            return new GetConsolidationOceanDocumentResponse
            {
                OceanDocument = OceanDocumentDtoMapper.ToDto(document)
            };
        }

        // SaveOceanDocument: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        private void LinkOceanDocumentToParent(Guid oceanDocumentGuid, IEntityIdentifier parentIdentifier)
        {
            // The linking service works with typed entity identifiers rather than raw Guids, so
            // the new document's Guid is wrapped as an IOceanDocument identifier.
            var oceanDocumentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IOceanDocument>(oceanDocumentGuid);
            Logger.Debug(x => x.Message("Processing request to delete Ocean document with ID [{0}]", oceanDocumentIdentifier.Id));
            // A switch on a string compares the value exactly and is case-sensitive, so
            // "ishipment" would fall through to default. A null EntityType also falls through to
            // default.
            switch (parentIdentifier.EntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("Linking Ocean document with ID [{0}] to its parent Shipment ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    // Linking needs both identifiers, the document as the child and the shipment
                    // as the parent.
                    EntityLinkingService.LinkOceanDocumentToShipment(oceanDocumentIdentifier, parentIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("Linking Ocean document with ID [{0}] to its parent Consolidation ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.LinkOceanDocumentToConsolidation(oceanDocumentIdentifier, parentIdentifier);
                    break;
                default:
                    // An unsupported parent type, for example "IJob", stops the save at this point
                    // with an exception naming parentIdentifier.
                    throw new ArgumentOutOfRangeException("parentIdentifier");
            }
        }

        // DeleteOceanDocument: another version; the copy that builds is in TransportService.SecurityDeclarations.cs.

        private void UnlinkOceanDocumentFromParent(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier parentIdentifier)
        {
            switch (parentIdentifier.EntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("Unlinking Ocean document with ID [{0}] from its parent Shipment ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    // Unlinking passes only the document identifier. The parent identifier is used
                    // only to choose which call to make and for logging.
                    EntityLinkingService.UnlinkOceanDocumentFromShipment(oceanDocumentIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("Unlinking Ocean document with ID [{0}] from its parent Consolidation ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkOceanDocumentFromConsolidation(oceanDocumentIdentifier);
                    break;
                default:
                    // Because this helper runs before the data provider delete in
                    // DeleteOceanDocument, an unsupported parent type throws before any record is
                    // removed.
                    throw new ArgumentOutOfRangeException("parentIdentifier");
            }
        }

        // PrintBillOfLadingInstructions: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // GenerateBillOfLadingInstructions: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // PrintHouseBillOfLading: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // GenerateHouseBillOfLading: another version; the copy that builds is in TransportService.ShippingDocuments.cs.

        // PrintStandardShippingNote: another version; the copy that builds is in TransportService.ShippingDocuments.cs.
    }
}
