namespace CYRETIX.Sequoia.EntityLinkingService
{
    #region Using Directives
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
    #endregion

    /// <summary>
    /// Entity Linking WCF Service Implementation
    /// </summary>
    public partial class EntityLinkingService : IEntityLinkingService
    {
        /// <summary>
        /// The service method for retrieving the collection note identifier associated with the given quaneBex inventory Id
        /// </summary>
        /// <param name="request">The get collection note for quaneBex inventory request</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionNoteForQuanebexInventoryResponse GetCollectionNoteForQuanebexInventory(GetCollectionNoteForQuanebexInventoryRequest request)
        {
            return default(GetCollectionNoteForQuanebexInventoryResponse);
        }

        /// <summary>
        /// The service method for retrieving the collection note identifier associated with the given agent inventory Id
        /// </summary>
        /// <param name="request">The get collection note for agent inventory request</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionNoteForAgentInventoryResponse GetCollectionNoteForAgentInventory(GetCollectionNoteForAgentInventoryRequest request)
        {
            return default(GetCollectionNoteForAgentInventoryResponse);
        }

        /// <summary>
        /// The service method for retrieving the delivery note identifier associated with the given shipment Id
        /// </summary>
        /// <param name="request">The request with the given shipment Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeliveryNoteForShipmentResponse GetDeliveryNoteForShipment(GetDeliveryNoteForShipmentRequest request)
        {
            return default(GetDeliveryNoteForShipmentResponse);
        }

        /// <summary>
        /// The service method for retrieving the general delivery note identifier associated with the given consolidation Id
        /// </summary>
        /// <param name="request">The request with the given consolidation Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeliveryNoteForConsolidationResponse GetDeliveryNoteForConsolidation(GetDeliveryNoteForConsolidationRequest request)
        {
            return default(GetDeliveryNoteForConsolidationResponse);
        }

        /// <summary>
        /// The service method to retrieve the collection note identifier associated with the given job identifier
        /// </summary>
        /// <param name="request">The get collection note for job request</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionNoteForJobResponse GetCollectionNoteForJob(GetCollectionNoteForJobRequest request)
        {
            return default(GetCollectionNoteForJobResponse);
        }

        /// <summary>
        /// The service method to retrieve the delivery note identifier associated with the given job identifier
        /// </summary>
        /// <param name="request">The get delivery note for job request</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeliveryNoteForJobResponse GetDeliveryNoteForJob(GetDeliveryNoteForJobRequest request)
        {
            return default(GetDeliveryNoteForJobResponse);
        }

        /// <summary>
        /// The service method for retrieving the quaneBex inventory identifier associated with the given collection note Id
        /// </summary>
        /// <param name="request">The request with the collection note identifier</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote(GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            return default(GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the agent inventory identifier associated with the given collection note Id
        /// </summary>
        /// <param name="request">The request with the given collection note Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote(GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request)
        {
            return default(GetAgentInventoryIdentifierRelatedToCollectionNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the job header identifier associated with the given collection note Id
        /// </summary>
        /// <param name="request">The request with the given collection note Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobHeaderIdentifierRelatedToCollectionNoteResponse GetJobHeaderIdentifierRelatedToCollectionNote(GetJobHeaderIdentifierRelatedToCollectionNoteRequest request)
        {
            return default(GetJobHeaderIdentifierRelatedToCollectionNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the job header identifier associated with the given delivery note Id
        /// </summary>
        /// <param name="request">The request with the given delivery note Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetJobHeaderIdentifierRelatedToDeliveryNoteResponse GetJobHeaderIdentifierRelatedToDeliveryNote(GetJobHeaderIdentifierRelatedToDeliveryNoteRequest request)
        {
            return default(GetJobHeaderIdentifierRelatedToDeliveryNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the shipment identifier associated with the given delivery note Id
        /// </summary>
        /// <param name="request">The request with the given delivery note Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShipmentIdentifierRelatedToDeliveryNoteResponse GetShipmentIdentifierRelatedToDeliveryNote(GetShipmentIdentifierRelatedToDeliveryNoteRequest request)
        {
            return default(GetShipmentIdentifierRelatedToDeliveryNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the consolidation identifier associated with the given delivery note Id
        /// </summary>
        /// <param name="request">The request with the given delivery note Id</param>
        /// <returns>The contract response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsolidationIdentifierRelatedToDeliveryNoteResponse GetConsolidationIdentifierRelatedToDeliveryNote(GetConsolidationIdentifierRelatedToDeliveryNoteRequest request)
        {
            return default(GetConsolidationIdentifierRelatedToDeliveryNoteResponse);
        }

        /// <summary>
        /// The service method for retrieving the shipments belong to the given consolidation identifier
        /// </summary>
        /// <param name="request">The request with the given consolidation identifier</param>
        /// <returns>The contract response for retrieving the shipments belong to the consolidation</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShipmentIdentifersRelatedToConsolidationResponse GetShipmentIdentifersRelatedToConsolidation(GetShipmentIdentifersRelatedToConsolidationRequest request)
        {
            return default(GetShipmentIdentifersRelatedToConsolidationResponse);
        }
    }
}
