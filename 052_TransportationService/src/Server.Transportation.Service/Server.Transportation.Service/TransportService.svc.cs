#region using directives

using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomData;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ApplicationCoreService.DataContracts;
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

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var mapper = new OceanDocumentConsolidationMapper(m_ServiceClientFactory, m_DomainEntitiesProvider, m_DataProvider, credential);
            var parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.ParentIdentifier, m_DomainEntitiesProvider);
            var document = mapper.GetOceanDocumentMappedFromConsolidation(parentIdentifier);
            document.DocumentType = OceanDocumentType.MasterBillOfLading;
            return new GetConsolidationOceanDocumentResponse
            {
                OceanDocument = OceanDocumentDtoMapper.ToDto(document)
            };
        }

        /// <summary>
        /// Saves the ocean document.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public SaveOceanDocumentResponse SaveOceanDocument(SaveOceanDocumentRequest request)
        {
            var oceanDocument = OceanDocumentDtoMapper.ToDomain(request.OceanDocument, m_DomainEntitiesProvider);
            IEntityIdentifier parentIdentifier = null;
            if (request.OceanDocument.ParentIdentifier != null)
            {
                parentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocument.ParentIdentifier, m_DomainEntitiesProvider);
                oceanDocument.LastLinkedParentId = parentIdentifier.Id;
                oceanDocument.LastLinkedParentType = parentIdentifier.EntityType;
            }

            oceanDocument = m_DataProvider.GetRepository<IOceanDocument>().Save(oceanDocument);

            m_DataProvider.CommitChanges();

            if (parentIdentifier != null)
            {
                LinkOceanDocumentToParent(EntityIdentifierDtoMapper.ToGuid(request.OceanDocument.DocumentIdentifier), parentIdentifier);
            }

            return new SaveOceanDocumentResponse
            {
                CompletionCode = SaveOceanDocumentCompletionCode.Success,
                OceanDocument = OceanDocumentDtoMapper.ToDto(oceanDocument)
            };
        }

        private void LinkOceanDocumentToParent(Guid oceanDocumentGuid, IEntityIdentifier parentIdentifier)
        {
            var oceanDocumentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IOceanDocument>(oceanDocumentGuid);
            Logger.Debug(x => x.Message("Processing request to delete Ocean document with ID [{0}]", oceanDocumentIdentifier.Id));
            switch (parentIdentifier.EntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("Linking Ocean document with ID [{0}] to its parent Shipment ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.LinkOceanDocumentToShipment(oceanDocumentIdentifier, parentIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("Linking Ocean document with ID [{0}] to its parent Consolidation ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.LinkOceanDocumentToConsolidation(oceanDocumentIdentifier, parentIdentifier);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parentIdentifier");
            }
        }

        /// <summary>
        /// Deletes the ocean document.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public DeleteOceanDocumentResponse DeleteOceanDocument(DeleteOceanDocumentRequest request)
        {
            var oceanDocumentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.OceanDocumentIdentifier, m_DomainEntitiesProvider);
            var oceanDocument = m_DataProvider.GetRepository<IOceanDocument>().FindById(oceanDocumentIdentifier.Id);
            var parentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier(oceanDocument.LastLinkedParentType, oceanDocument.LastLinkedParentId);
            if (parentIdentifier != null)
                UnlinkOceanDocumentFromParent(oceanDocumentIdentifier, parentIdentifier);

            m_DataProvider.GetRepository<IOceanDocument>().Delete(oceanDocumentIdentifier.Id);
            return new DeleteOceanDocumentResponse { CompletionCode = DeleteOceanDocumentCompletionCode.Success };
        }

        private void UnlinkOceanDocumentFromParent(IEntityIdentifier oceanDocumentIdentifier, IEntityIdentifier parentIdentifier)
        {
            switch (parentIdentifier.EntityType)
            {
                case "IShipment":
                    Logger.Debug(x => x.Message("Unlinking Ocean document with ID [{0}] from its parent Shipment ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkOceanDocumentFromShipment(oceanDocumentIdentifier);
                    break;
                case "IConsolidation":
                    Logger.Debug(x => x.Message("Unlinking Ocean document with ID [{0}] from its parent Consolidation ID [{1}]", oceanDocumentIdentifier.Id, parentIdentifier.Id));
                    EntityLinkingService.UnlinkOceanDocumentFromConsolidation(oceanDocumentIdentifier);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parentIdentifier");
            }
        }

        /// <summary>
        /// Creates the bill of lading instructions.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>return PrintBillOfLadingInstructionsResponse object.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public PrintBillOfLadingInstructionsResponse PrintBillOfLadingInstructions(PrintBillOfLadingInstructionsRequest request)
        {
            return new PrintBillOfLadingInstructionsResponse { Instance = string.Empty };
        }

        /// <summary>
        /// Generates the bill of lading instructions.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>return GenerateBillOfLadingInstructionsResponse object.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public GenerateBillOfLadingInstructionsResponse GenerateBillOfLadingInstructions(GenerateBillOfLadingInstructionsRequest request)
        {
            return new GenerateBillOfLadingInstructionsResponse { PrintableReport = null };
        }

        /// <summary>
        /// Prints the house bill of lading.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>return PrintHouseBillOfLadingResponse objext.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public PrintHouseBillOfLadingResponse PrintHouseBillOfLading(PrintHouseBillOfLadingRequest request)
        {
            return new PrintHouseBillOfLadingResponse { Instance = string.Empty };
        }

        /// <summary>
        /// Generates the house bill of lading.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>return GenerateHouseBillOfLadingResponse object.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public GenerateHouseBillOfLadingResponse GenerateHouseBillOfLading(GenerateHouseBillOfLadingRequest request)
        {
            return new GenerateHouseBillOfLadingResponse
                       {
                           Instance = string.Empty,
                           PrintableReport = null
                       };
        }

        /// <summary>
        /// Prints the standard shipping note.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>return the PrintStandardShippingNoteResponse object.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [LogAspect]
        public PrintStandardShippingNoteResponse PrintStandardShippingNote(PrintStandardShippingNoteRequest request)
        {
            return new PrintStandardShippingNoteResponse { Instance = string.Empty };
        }
    }
}
