#region Using Directives

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using System.ServiceModel;
using DC = CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;

#endregion Using Directives

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts
{
    /// <summary>
    /// IEntityLinkingService interface
    /// </summary>
    [ServiceContract]
    public interface IEntityLinkingService
    {
        #region Agent Inventory Linking

        /// <summary>
        /// Method to link a AgentInventory with a Job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkAgentInventoryToJobResponse LinkAgentInventoryToJob(DC.LinkAgentInventoryToJobRequest request);

        /// <summary>
        /// Method to link a job with IC declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkJobToDeclarationResponse LinkJobToDeclaration(DC.LinkJobToDeclarationRequest request);

        /// <summary>
        /// Method to link an AgentInventory to an IcDeclaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkAgentInventoryToDeclarationResponse LinkAgentInventoryToDeclaration(DC.LinkAgentInventoryToDeclarationRequest request);

        /// <summary>
        /// Method to Unlink a AgentInventory From a Job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkAgentInventoryFromJobResponse UnlinkAgentInventoryFromJob(DC.UnlinkAgentInventoryFromJobRequest request);

        /// <summary>
        /// Method to Unlink a Job From a Declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkJobFromDeclarationResponse UnlinkJobFromDeclaration(DC.UnlinkJobFromDeclarationRequest request);

        /// <summary>
        /// Method to Unlink an AgentInventory From a Declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkAgentInventoryFromDeclarationResponse UnlinkAgentInventoryFromDeclaration(DC.UnlinkAgentInventoryFromDeclarationRequest request);

        /// <summary>
        /// Method to link a Shipment to a Job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DC.LinkJobToShipmentValidationFault))]
        DC.LinkJobToShipmentResponse LinkJobToShipment(DC.LinkJobToShipmentRequest request);

        /// <summary>
        /// Method to fetch AgentInventory Linked To Declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetAgentInventoryLinkedToDeclarationResponse GetAgentInventoryLinkedToDeclaration(DC.GetAgentInventoryLinkedToDeclarationRequest request);

        /// <summary>
        /// Method to fetch Job Linked To agent Inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobLinkedToAgentInventoryResponse GetJobLinkedToAgentInventory(DC.GetJobLinkedToAgentInventoryRequest request);

        /// <summary>
        /// Method to fetch AgentInventory Linked To Job.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetAgentInventoryLinkedToJobResponse GetAgentInventoryLinkedToJob(DC.GetAgentInventoryLinkedToJobRequest request);

        /// <summary>
        /// Method to fetch Job Linked To Stock Header IC
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobLinkedToStockHeaderResponse GetJobLinkedToStockHeader(DC.GetJobLinkedToStockHeaderRequest request);

        /// <summary>
        /// Method to fetch Job Linked To Declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobLinkedToDeclarationResponse GetJobLinkedToDeclaration(GetJobLinkedToDeclarationRequest request);

        #endregion

        #region Removals Linking
        /// <summary>
        /// Method to Link Declaration Item To Removals.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkDeclarationItemToRemovalsResponse LinkDeclarationItemToRemovals(DC.LinkDeclarationItemToRemovalsRequest request);

        #endregion

        #region Delivery And CollectionNote

        /// <summary>
        /// Method to Link CollectionNote To QuanebexInventory.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkCollectionNoteToQuanebexInventoryResponse LinkCollectionNoteToQuanebexInventory(DC.LinkCollectionNoteToQuanebexInventoryRequest request);

        /// <summary>
        /// Method to Link CollectionNote To AgentInventory.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkCollectionNoteToAgentInventoryResponse LinkCollectionNoteToAgentInventory(DC.LinkCollectionNoteToAgentInventoryRequest request);

        /// <summary>
        /// Method to Link DeliveryNote To Shipment.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkDeliveryNoteToShipmentResponse LinkDeliveryNoteToShipment(DC.LinkDeliveryNoteToShipmentRequest request);

        /// <summary>
        /// Method to Link DeliveryNote To Consolidation.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkDeliveryNoteToConsolidationResponse LinkDeliveryNoteToConsolidation(DC.LinkDeliveryNoteToConsolidationRequest request);

        /// <summary>
        /// Method to Unlink a CollectionNote From a QuanebexInventory.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkCollectionNoteFromQuanebexInventoryResponse UnlinkCollectionNoteFromQuanebexInventory(DC.UnlinkCollectionNoteFromQuanebexInventoryRequest request);

        /// <summary>
        /// Method to Unlink a CollectionNote From a AgentInventory.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkCollectionNoteFromAgentInventoryResponse UnlinkCollectionNoteFromAgentInventory(DC.UnlinkCollectionNoteFromAgentInventoryRequest request);

        /// <summary>
        /// Method to Unlink a DeliveryNote From a Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkDeliveryNoteFromShipmentResponse UnlinkDeliveryNoteFromShipment(DC.UnlinkDeliveryNoteFromShipmentRequest request);

        /// <summary>
        /// Method to Unlink a DeliveryNote From a Consolidation
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkDeliveryNoteFromConsolidationResponse UnlinkDeliveryNoteFromConsolidation(DC.UnlinkDeliveryNoteFromConsolidationRequest request);

        /// <summary>
        /// Method to Unlink a DeliveryNote From a Job.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkDeliveryNoteFromJobResponse UnlinkDeliveryNoteFromJob(DC.UnlinkDeliveryNoteFromJobRequest request);

        /// <summary>
        /// Method to Unlink a Collection Note From a Job.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkCollectionNoteFromJobResponse UnlinkCollectionNoteFromJob(DC.UnlinkCollectionNoteFromJobRequest request);

        /// <summary>
        /// Method to Get Collection Note For QuanebexInventory
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCollectionNoteForQuanebexInventoryResponse GetCollectionNoteForQuanebexInventory(DC.GetCollectionNoteForQuanebexInventoryRequest request);

        /// <summary>
        /// Method to Get Collection Note For AgentInventory
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCollectionNoteForAgentInventoryResponse GetCollectionNoteForAgentInventory(DC.GetCollectionNoteForAgentInventoryRequest request);

        /// <summary>
        /// Method to Get Delivery Note For Shipment
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDeliveryNoteForShipmentResponse GetDeliveryNoteForShipment(DC.GetDeliveryNoteForShipmentRequest request);

        /// <summary>
        /// Method to Get Delivery Note For Consolidation
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDeliveryNoteForConsolidationResponse GetDeliveryNoteForConsolidation(DC.GetDeliveryNoteForConsolidationRequest request);

        /// <summary>
        /// Method to Get Collection Note For Job
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCollectionNoteForJobResponse GetCollectionNoteForJob(DC.GetCollectionNoteForJobRequest request);

        /// <summary>
        /// Method to Get Delivery Note For Job
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDeliveryNoteForJobResponse GetDeliveryNoteForJob(DC.GetDeliveryNoteForJobRequest request);

        /// <summary>
        /// Method to Get Inventory Identifier Related To Collection Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetQuanebexInventoryIdentifierRelatedToCollectionNoteResponse GetQuanebexInventoryIdentifierRelatedToCollectionNote(DC.GetQuanebexInventoryIdentifierRelatedToCollectionNoteRequest request);

        /// <summary>
        /// Method to Get AgentInventory Identifier Related To Collection Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetAgentInventoryIdentifierRelatedToCollectionNoteResponse GetAgentInventoryIdentifierRelatedToCollectionNote(DC.GetAgentInventoryIdentifierRelatedToCollectionNoteRequest request);

        /// <summary>
        /// Method to Get JobHeader Identifier Related To Collection Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobHeaderIdentifierRelatedToCollectionNoteResponse GetJobHeaderIdentifierRelatedToCollectionNote(DC.GetJobHeaderIdentifierRelatedToCollectionNoteRequest request);

        /// <summary>
        /// Method to Get JobHeader Identifier Related To Delivery Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobHeaderIdentifierRelatedToDeliveryNoteResponse GetJobHeaderIdentifierRelatedToDeliveryNote(DC.GetJobHeaderIdentifierRelatedToDeliveryNoteRequest request);

        /// <summary>
        /// Method to Get Shipment Identifier Related To Delivery Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetShipmentIdentifierRelatedToDeliveryNoteResponse GetShipmentIdentifierRelatedToDeliveryNote(DC.GetShipmentIdentifierRelatedToDeliveryNoteRequest request);

        /// <summary>
        /// Method to Get Consolidation Identifier Related To Delivery Note
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetConsolidationIdentifierRelatedToDeliveryNoteResponse GetConsolidationIdentifierRelatedToDeliveryNote(DC.GetConsolidationIdentifierRelatedToDeliveryNoteRequest request);
        #endregion

        #region Freight Transport

        /// <summary>
        /// Method to fetch the Shipment identifiers related to the Consolidation.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetShipmentIdentifersRelatedToConsolidationResponse GetShipmentIdentifersRelatedToConsolidation(DC.GetShipmentIdentifersRelatedToConsolidationRequest request);

        /// <summary>
        /// Method to Get Master Air Waybill Associated to Consolidation
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetMasterAirWaybillAssociatedToConsolidationResponse GetMasterAirWaybillAssociatedToConsolidation(DC.GetMasterAirWaybillAssociatedToConsolidationRequest request);

        /// <summary>
        /// Method to Get Master House Air Waybill Associated to Consolidation
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetMasterHouseAirWaybillAssociatedToConsolidationResponse GetMasterHouseAirWaybillAssociatedToConsolidation(DC.GetMasterHouseAirWaybillAssociatedToConsolidationRequest request);

        /// <summary>
        /// Method to fetch the master air waybill associated to the shipment.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetMasterAirWaybillAssociatedToShipmentResponse GetMasterAirWaybillAssociatedToShipment(DC.GetMasterAirWaybillAssociatedToShipmentRequest request);

        /// <summary>
        /// Method to Get House Air Waybill Associted To Shipment
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetHouseAirWaybillAssociatedToShipmentResponse GetHouseAirWaybillAssociatedToShipment(DC.GetHouseAirWaybillAssociatedToShipmentRequest request);

        /// <summary>
        /// Method to Link the Air Waybill and Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkAirWaybillToConsolidationResponse LinkAirWaybillToConsolidation(DC.LinkAirWaybillToConsolidationRequest request);

        /// <summary>
        /// Method to Link the Air Waybill and Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkAirWaybillToShipmentResponse LinkAirWaybillToShipment(DC.LinkAirWaybillToShipmentRequest request);

        /// <summary>
        /// Method to Unlink the Air Waybill and Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnLinkAirWaybillFromConsolidationResponse UnLinkAirWaybillFromConsolidation(DC.UnLinkAirWaybillFromConsolidationRequest request);

        /// <summary>
        /// Method to Unlink the Air Waybill and Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnLinkAirWaybillFromShipmentResponse UnLinkAirWaybillFromShipment(DC.UnLinkAirWaybillFromShipmentRequest request);

        /// <summary>
        /// Get Shipment Linked to Air Waybill.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetShipmentLinkedToAirWaybillResponse GetShipmentLinkedToAirWaybill(DC.GetShipmentLinkedToAirWaybillRequest request);

        /// <summary>
        /// Get Consolidation Linked To Air Waybill
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetConsolidationLinkedToAirWaybillResponse GetConsolidationLinkedToAirWaybill(DC.GetConsolidationLinkedToAirWaybillRequest request);

        /// <summary>
        /// Method to link a barcode label and a shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkBarcodeLabelToShipmentResponse LinkBarcodeLabelToShipment(DC.LinkBarcodeLabelToShipmentRequest request);

        /// <summary>
        /// Method to unlink a barcode label from shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkBarcodeLabelFromShipmentResponse UnlinkBarcodeLabelFromShipment(DC.UnlinkBarcodeLabelFromShipmentRequest request);

        /// <summary>
        /// Method to fetch the barcode labels that are associated to shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetBarcodeLabelLinkedToShipmentResponse GetBarcodeLabelLinkedToShipment(DC.GetBarcodeLabelLinkedToShipmentRequest request);

        /// <summary>
        /// Method to link a barcode label and a Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkBarcodeLabelToConsolidationResponse LinkBarcodeLabelToConsolidation(DC.LinkBarcodeLabelToConsolidationRequest request);

        /// <summary>
        /// Method to unlink a barcode label from Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkBarcodeLabelFromConsolidationResponse UnlinkBarcodeLabelFromConsolidation(DC.UnlinkBarcodeLabelFromConsolidationRequest request);

        /// <summary>
        /// Method to fetch the barcode labels that are associated to Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetBarcodeLabelLinkedToConsolidationResponse GetBarcodeLabelLinkedToConsolidation(DC.GetBarcodeLabelLinkedToConsolidationRequest request);

        /// <summary>
        /// Method to Get Consolidation Associated To Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetConsolidationAssociatedToShipmentResponse GetConsolidationAssociatedToShipment(DC.GetConsolidationAssociatedToShipmentRequest request);

        #endregion

        #region Consignment Security Declaration Linking

        /// <summary>
        /// Method to link a shipment and CSD
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DC.ConsignmentSecurityDeclarationInvalidLinkFault))]
        DC.LinkConsignmentSecurityDeclarationToShipmentResponse LinkConsignmentSecurityDeclarationToShipment(DC.LinkConsignmentSecurityDeclarationToShipmentRequest request);

        /// <summary>
        /// Method to unlink a shipment and CSD
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkConsignmentSecurityDeclarationFromShipmentResponse UnlinkConsignmentSecurityDeclarationFromShipment(DC.UnlinkConsignmentSecurityDeclarationFromShipmentRequest request);

        /// <summary>
        /// Method to link a consolidation and a CSD
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DC.ConsignmentSecurityDeclarationInvalidLinkFault))]
        DC.LinkConsignmentSecurityDeclarationToConsolidationResponse LinkConsignmentSecurityDeclarationToConsolidation(DC.LinkConsignmentSecurityDeclarationToConsolidationRequest request);

        /// <summary>
        /// Method to unlink a consolidation and a CSD
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkConsignmentSecurityDeclarationFromConsolidationResponse UnlinkConsignmentSecurityDeclarationFromConsolidation(DC.UnlinkConsignmentSecurityDeclarationFromConsolidationRequest request);

        /// <summary>
        /// Method to Get a ConsignmentSecurityDeclaration Linked To Shipment.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetConsignmentSecurityDeclarationLinkedToShipmentResponse GetConsignmentSecurityDeclarationLinkedToShipment(DC.GetConsignmentSecurityDeclarationLinkedToShipmentResquest request);

        /// <summary>
        /// Method to Get a ConsignmentSecurityDeclaration Linked To Consolidation.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetConsignmentSecurityDeclarationLinkedToConsolidationResponse GetConsignmentSecurityDeclarationLinkedToConsolidation(DC.GetConsignmentSecurityDeclarationLinkedToConsolidationRequest request);

        #endregion

        #region Shipment And Job Header Linking

        /// <summary>
        /// Method to fetch Jobs associated to shipment.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobsLinkedToShipmentResponse GetJobsLinkedToShipment(DC.GetJobsLinkedToShipmentRequest request);

        #endregion

        #region Job and JobCostingHeader Linkage
        /// <summary>
        /// Method to fetch the Cfsp Frontier linked to job.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCfspFrontierLinkedToJobResponse GetCfspFrontierLinkedToJob(DC.GetCfspFrontierLinkedToJobRequest request);
        #endregion

        #region Ocean Document

        /// <summary>
        /// Method to link OceanDocument to Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(DC.LinkOceanDocumentToShipmentRequest request);

        /// <summary>
        /// Method to link the ocean document to consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(DC.LinkOceanDocumentToConsolidationRequest request);

        /// <summary>
        /// Method to Unlink ocean document from shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(DC.UnlinkOceanDocumentFromShipmentRequest request);

        /// <summary>
        /// Method to Unlink ocean document from consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(DC.UnlinkOceanDocumentFromConsolidationRequest request);

        /// <summary>
        /// Methof to fetch the ocean document from shipment.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetOceanDocumentLinkedToShipmentResponse GetOceanDocumentLinkedToShipment(DC.GetOceanDocumentLinkedToShipmentRequest request);

        /// <summary>
        /// Method to fetch OceanDocument LinkedTo Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetOceanDocumentLinkedToConsolidationResponse GetOceanDocumentLinkedToConsolidation(DC.GetOceanDocumentLinkedToConsolidationRequest request);

        /// <summary>
        /// Method to fetch Declarations linked to job.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(DC.GetDeclarationsLinkedToJobRequest request);
        #endregion

        #region Xcbl Declaration Linking

        /// <summary>
        /// Method to fetch the job costing header identifiers associated to parent
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobCostingHeaderIdentifierAssociatedToParentResponse GetJobCostingHeaderIdentifierAssociatedToParent(DC.GetJobCostingHeaderIdentifierAssociatedToParentRequest request);

        /// <summary>
        /// Method to fetch the shipment identifiers linked to job header identifier
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetShipmentAssociatedToJobResponse GetShipmentAssociatedToJob(DC.GetShipmentAssociatedToJobRequest request);

        /// <summary>
        /// Method to fetch the parent identifiers associated to job costing header identifier
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetParentAssociatedToJobCostingHeaderResponse GetParentAssociatedToJobCostingHeader(DC.GetParentAssociatedToJobCostingHeaderRequest request);

        /// <summary>
        /// Method to Link Job Costing Header to Shipment.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkJobCostingHeaderToShipmentResponse LinkJobCostingHeaderToShipment(DC.LinkJobCostingHeaderToShipmentRequest request);

        /// <summary>
        /// Method to Link Job Costing Header to Consolidation
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkJobCostingHeaderToConsolidationResponse LinkJobCostingHeaderToConsolidation(DC.LinkJobCostingHeaderToConsolidationRequest request);

        /// <summary>
        /// Method to fetch the NCTS declaration associated to NCTS movement
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetNctsDeclarationAssociatedToNctsMovementResponse GetNctsDeclarationAssociatedToNctsMovement(DC.GetNctsDeclarationAssociatedToNctsMovementRequest request);

        /// <summary>
        /// Method to fetch the NCTS arrival associated to NCTS movement
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetNctsArrivalAssociatedToNctsMovementResponse GetNctsArrivalAssociatedToNctsMovement(DC.GetNctsArrivalAssociatedToNctsMovementRequest request);

        /// <summary>
        /// Method to fetch the NCTS unloading remarks associated to NCTS movement
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetNctsUnloadingRemarksAssociatedToNctsMovementResponse GetNctsUnloadingRemarksAssociatedToNctsMovement(DC.GetNctsUnloadingRemarksAssociatedToNctsMovementRequest request);
        #endregion

        /// <summary>
        /// Method to fetch job headers linked to agent inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobHeaderLinkedToAgentInventoryResponse GetJobHeaderLinkedToAgentInventory(DC.GetJobHeaderLinkedToAgentInventoryRequest request);

        /// <summary>
        /// Method to Link Job Costing Header To Quanebex Inventory.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkJobCostingHeaderToQuanebexInventoryResponse LinkJobCostingHeaderToQuanebexInventory(DC.LinkJobCostingHeaderToQuanebexInventoryRequest request);

        /// <summary>
        /// Method to Unlink Job Costing Header From Parent
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkJobCostingHeaderFromParentResponse UnlinkJobCostingHeaderFromParent(DC.UnlinkJobCostingHeaderFromParentRequest request);

        /// <summary>
        /// Method to fetch the job header identifier linked to declaration identifier
        /// </summary>
        /// <param name="getJobHeaderIdentifierLinkedToDeclarationRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobHeaderIdentifierLinkedToDeclarationResponse GetJobHeaderIdentifierLinkedToDeclaration(DC.GetJobHeaderIdentifierLinkedToDeclarationRequest getJobHeaderIdentifierLinkedToDeclarationRequest);

        /// <summary>
        /// Method to fetch the Parent Identifier Associated to the CollectionNote Identifier
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetParentAssociatedToCollectionNoteResponse GetParentAssociatedToCollectionNote(DC.GetParentAssociatedToCollectionNoteRequest request);

        /// <summary>
        /// Method to fetch the Parent Identifier Associated to the DeliveryNote Identifier
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetParentAssociatedToDeliveryNoteResponse GetParentAssociatedToDeliveryNote(DC.GetParentAssociatedToDeliveryNoteRequest request);

        /// <summary>
        /// Method to Link Shipment to Consolidation.
        /// </summary>
        /// <param name="request"></param>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkShipmentToConsolidationResponse LinkShipmentToConsolidation(DC.LinkShipmentToConsolidationRequest request);

        /// <summary>
        /// Method to fetch the removal declarations associated to agent inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetRemovalDeclarationAssociatedToAgentInventoryResponse GetRemovalDeclarationAssociatedToAgentInventory(DC.GetRemovalDeclarationAssociatedToAgentInventoryRequest request);

        /// <summary>
        /// Method to fetch the StockHeader  linked to job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetStockHeaderLinkedToJobResponse GetStockHeaderLinkedToJob(DC.GetStockHeaderLinkedToJobRequest request);

        /// <summary>
        /// Method to fetch job linked to cds declaration
        /// </summary>
        /// <param name="getJobLinkedToCdsDeclarationRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobLinkedToCdsDeclarationResponse GetJobLinkedToCdsDeclaration(DC.GetJobLinkedToCdsDeclarationRequest getJobLinkedToCdsDeclarationRequest);

        /// <summary>
        /// Method to fetch declaration linked to agent inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDeclarationLinkedToAgentInventoryResponse GetDeclarationLinkedToAgentInventory(DC.GetDeclarationLinkedToAgentInventoryRequest request);

        /// <summary>
        /// Method to link dep header to declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkDepHeaderToDeclarationResponse LinkDepHeaderToDeclaration(DC.LinkDepHeaderToDeclarationRequest request);

        /// <summary>
        /// Method to link dep header to job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkDepHeaderToJobResponse LinkDepHeaderToJob(DC.LinkDepHeaderToJobRequest request);

        /// <summary>
        /// Method to get cds declaration linked agent inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCdsDeclarationAssociatedToAgentInventoryResponse GetCdsDeclarationAssociatedToAgentInventory(DC.GetCdsDeclarationAssociatedToAgentInventoryRequest request);

        /// <summary>
        /// Method to link cds Declaration To AgentInventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DC.AgentInventoryAlreadyAssociatedToDeclarationFault))]
        [FaultContract(typeof(DC.DeclarationAlreadyAssociatedToAgentInventoryFault))]
        DC.LinkCdsDeclarationToAgentInventoryResponse LinkCdsDeclarationToAgentInventory(DC.LinkCdsDeclarationToAgentInventoryRequest request);

        /// <summary>
        /// Method to unlink cds Declaration From Agent Inventory
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkCdsDeclarationFromAgentInventoryResponse UnlinkCdsDeclarationFromAgentInventory(DC.UnlinkCdsDeclarationFromAgentInventoryRequest request);

        /// <summary>
        /// Method to get Cds Declarations Linked To Job
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCdsDeclarationsLinkedToJobResponse GetCdsDeclarationsLinkedToJob(DC.GetCdsDeclarationsLinkedToJobRequest request);

        /// <summary>
        /// Method to get Cds Offline Export AssociatedMovement Reference Numbers Linked To Job.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobResponse GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJob(DC.GetCdsOfflineExportAssociatedMovementReferenceNumbersLinkedToJobRequest request);

        /// <summary>
        /// Method to Unlink shipment From Consolidation.
        /// </summary>
        /// <param name="unlinkShipmentFromConsolidationRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkShipmentFromConsolidationResponse UnlinkShipmentFromConsolidation(DC.UnlinkShipmentFromConsolidationRequest unlinkShipmentFromConsolidationRequest);

        /// <summary>
        /// Method to get quanebex inventory associated with agent inventory.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetQuanebexInventoryAssociatedToAgentInventoryResponse GetQuanebexInventoryAssociatedToAgentInventory(DC.GetQuanebexInventoryAssociatedToAgentInventoryRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetOfflineCdsDeclarationsLinkedToJobResponse GetOfflineCdsDeclarationsLinkedToJob(DC.GetOfflineCdsDeclarationsLinkedToJobRequest request);

        /// <summary>
        /// Method To Get Stock Record Associated With Cds Offline Import Declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetStockRecordAssociatedWithCdsOfflineImportDeclarationResponse GetStockRecordAssociatedWithCdsOfflineImportDeclaration(DC.GetStockRecordAssociatedWithCdsOfflineImportDeclarationRequest request);

        /// <summary>
        /// Method to Unlink cds Declaration From Dep
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkCdsDeclarationFromDepResponse UnlinkCdsDeclarationFromDep(DC.UnlinkCdsDeclarationFromDepRequest request);

        /// <summary>
        /// Method to Get Dep Headers Linked To Cds Declarations.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetDepHeaderIdentifiersLinkedToCdsDeclarationResponse GetDepHeaderIdentifiersLinkedToCdsDeclaration(DC.GetDepHeaderIdentifiersLinkedToCdsDeclarationRequest request);

        /// <summary>
        /// Method to Get offline export cds declaration associated with export job, offline imported.
        /// </summary>
        /// <param name="getOfflineCdsExportDeclarationsLinkedToJobRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetOfflineExportCdsDeclarationsLinkedToJobResponse GetOfflineExportCdsDeclarationsLinkedToJob(DC.GetOfflineExportCdsDeclarationsLinkedToJobRequest getOfflineCdsExportDeclarationsLinkedToJobRequest);

        #region Safety and Security Declaration Linking to Cds Declaration

        /// <summary>
        /// Method used to fetch SafetyAndSecurityDeclaration Linked To CdsDeclaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationResponse GetSafetyAndSecurityDeclarationLinkedToCdsDeclaration(DC.GetSafetyAndSecurityDeclarationLinkedToCdsDeclarationRequest request);

        /// <summary>
        /// Method used to link SafetyAndSecurityDeclaration To CdsDeclaration.
        /// </summary>
        /// <param name="linkSafetyAndSecurityDeclarationToCdsDeclarationRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkSafetyAndSecurityDeclarationToCdsDeclarationResponse LinkSafetyAndSecurityDeclarationToCdsDeclaration(DC.LinkSafetyAndSecurityDeclarationToCdsDeclarationRequest linkSafetyAndSecurityDeclarationToCdsDeclarationRequest);

        #endregion Safety and Security Declaration Linking to Cds Declaration

        #region ICS Declaration Linking

        /// <summary>
        /// Method to Link ICS Declaration To Cds Declarations.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.LinkIcsDeclarationToCdsDeclarationsResponse LinkIcsDeclarationToCdsDeclarations(DC.LinkIcsDeclarationToCdsDeclarationsRequest request);

        /// <summary>
        /// Method to Unlink ICS Declaration From Cds Declarations.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.UnlinkIcsDeclarationFromCdsDeclarationsResponse UnlinkIcsDeclarationFromCdsDeclarations(DC.UnlinkIcsDeclarationFromCdsDeclarationsRequest request);

        /// <summary>
        /// Method To Get Ics Declaration Linked To Cds Declaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetIcsDeclarationLinkedToCdsDeclarationResponse GetIcsDeclarationLinkedToCdsDeclaration(DC.GetIcsDeclarationLinkedToCdsDeclarationRequest request);

        /// <summary>
        /// Method to Get Job Linked To Ics Declarations.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetJobLinkedToIcsDeclarationResponse GetJobLinkedToIcsDeclaration(DC.GetJobLinkedToIcsDeclarationRequest request);

        /// <summary>
        /// Method to Get Ics Declarations Linked To JobHeader.
        /// </summary>
        /// <param name="getIcsDeclarationsLinkedToJobHeaderRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetIcsDeclarationsLinkedToJobHeaderResponse GetIcsDeclarationsLinkedToJobHeader(DC.GetIcsDeclarationsLinkedToJobHeaderRequest getIcsDeclarationsLinkedToJobHeaderRequest);

        /// <summary>
        /// Method to Get Ics Declarations Linked To Shipment.
        /// </summary>
        /// <param name="getIcsDeclarationsLinkedToShipmentRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetIcsDeclarationsLinkedToShipmentResponse GetIcsDeclarationsLinkedToShipment(DC.GetIcsDeclarationsLinkedToShipmentRequest getIcsDeclarationsLinkedToShipmentRequest);

        /// <summary>
        /// Method to Get Ics Declarations Linked To Consolidation.
        /// </summary>
        /// <param name="getIcsDeclarationsLinkedToConsolidationRequest"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetIcsDeclarationsLinkedToConsolidationResponse GetIcsDeclarationsLinkedToConsolidation(DC.GetIcsDeclarationsLinkedToConsolidationRequest getIcsDeclarationsLinkedToConsolidationRequest);

        /// <summary>
        /// Method to fetch CdsDeclaration LinkedTo IcsDeclaration.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DC.GetCdsDeclarationLinkedToIcsDeclarationResponse GetCdsDeclarationLinkedToIcsDeclaration(DC.GetCdsDeclarationLinkedToIcsDeclarationRequest request);

        #endregion
    }
}
