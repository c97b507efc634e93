using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.MessageLogging;

namespace CYRETIX.Sequoia.Api.Contracts.ServiceContracts
{
    /// <summary>
    /// Provide Contract between Sequoia.Api client and Service
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface ISequoiaApiService
    {
        #region Authentication methods

        
        /// <summary>
        /// Method to login into Sequoia
        /// </summary>
        /// <param name="logonRequest">Logon request object containing the credentials of the user.</param>
        /// <returns>Sequoia Logon response object (SessionId, Error Code, Messages).</returns>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaLogonResponse Logon(SequoiaLogonRequest logonRequest);

        #endregion
        
        #region Metadata methods

        /// <summary>
        /// Method to get metadata for Complex classes
        /// </summary>
        /// <param name="name">XSD name</param>
        /// <returns>metadata stream</returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        Stream GetMetaData(string name);

        /// <summary>
        /// Gets the XSD meta data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetXsdMetaData(GetSpecificRecordRequest request);
        #endregion
        
        /// <summary>
        /// Gets the Api version.
        /// </summary>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        SequoiaApiResponse GetApiVersion();

        /// <summary>
        /// Processes the batch.
        /// </summary>
        /// <param name="batchProcessRequest">The batch process request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ProcessBatch(BatchProcessRequest batchProcessRequest);

        #region Transactional methods

        /// <summary>
        /// Method to begin a transaction.
        /// </summary>
        /// <param name="transactionRequest">The transaction request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        TransactionResponse BeginTransaction(TransactionRequest transactionRequest);

        /// <summary>
        /// Method to commit a transaction.
        /// </summary>
        /// <param name="transactionRequest">The transaction request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        TransactionResponse CommitTransaction(TransactionRequest transactionRequest);

        /// <summary>
        /// Method to rollback a transaction.
        /// </summary>
        /// <param name="transactionRequest">The transaction request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        TransactionResponse RollbackTransaction(TransactionRequest transactionRequest);

        #endregion

        #region Agent Inventory methods

        /// <summary>
        /// Gets the Agent Inventory.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetAgentInventoriesFromDate(ModifiedRecordsRequest request);

        /// <summary>
        /// Gets the agent inventory record.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetAgentInventoryRecord(GetSpecificRecordRequest request);

        #endregion
        
        #region GB Declaration methods
        /// <summary>
        /// Gets the front end declaration.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetFrontierDeclarationResponse(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Validates the gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaValidationResponse ValidateGbDeclaration(ValidateRecordRequest request);

        /// <summary>
        /// Creates the gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateImportGbDeclaration(CreateRequest request);

        /// <summary>
        /// FSD Method to create an import GB Declaration
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateFsdImportGbDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Creates the gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse CreateExportGbDeclaration(CreateRequest request);

        /// <summary>
        /// Updates the gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse UpdateImportGbDeclaration(UpdateRequest request);

        /// <summary>
        /// export Method to update a GB Declaration.
        /// Each of the export/import methods could be combined into one method. keeping them seperate because the requirements are complex and differ greatly
        /// and so this way keeps the conceptual model simpler
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse UpdateExportGbDeclaration(UpdateRequest request);


        /// <summary>
        /// Deletes the gb declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse DeleteGbDeclaration(DeleteRequest request);

        /// <summary>
        /// Sends the GB declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendGbDeclaration(SendRequest request);

        /// <summary>
        /// Gets the gb declaration report list.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationReportList(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Method to fetch a Full Accepted Declaration Response.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns>The full accepted declaration response</returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetFullAcceptedDeclarationResponse(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Gets the customs report declaration response.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCustomsReportDeclarationResponse(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Gets the gb declaration error response list.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationErrorResponseList(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Gets the gb declaration.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclaration(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// Sends the gb declaration cancellation.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendGbDeclarationCancellation(SendRequest sendRequest);

        /// <summary>
        /// Amends the accepted export GB declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AmendAcceptedExportGbDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Amends the accepted import GB declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AmendAcceptedImportGbDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Gets the gb declaration modified since the requested date.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetGbDeclarationsModifiedSince(GetRecordsRequest getRequest);

        /// <summary>
        /// Gets the gb declaration template list.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetGbDeclarationTemplateList(GetRecordsRequest getRequest);
        /// <summary>
        /// Gets the gb declaration from template.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationFromTemplate(GetSpecificRecordRequest getRequest);

        #endregion

        #region Logistics Job methods

        /// <summary>
        /// Creates the job.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateJob(CreateRequest createRequest);

        /// <summary>
        /// Updates the job.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateJob(UpdateRequest updateRequest);

        /// <summary>
        /// Deletes the job.
        /// </summary>
        /// <param name="deleteRequest">The delete request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteJob(DeleteRequest deleteRequest);

        /// <summary>
        /// Links the job to shipment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToShipment(LinkRequest linkRequest);

        /// <summary>
        /// Unlinks the job from shipment.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UnlinkJobFromShipment(LinkRequest linkRequest);

        /// <summary>
        /// Links the job to agent inventory.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToAgentInventory(LinkRequest linkRequest);

        /// <summary>
        /// Unlinks the job from agent inventory.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UnlinkJobFromAgentInventory(LinkRequest linkRequest);

        /// <summary>
        /// Links the job to declaration.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToDeclaration(LinkRequest linkRequest);

        /// <summary>
        /// Adds the reference to job.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddReferenceToJob(LinkRequest linkRequest);

        /// <summary>
        /// Creates the job Reference Type.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateJobReferenceType(CreateRequest createRequest);

        /// <summary>
        /// Gets the job.
        /// </summary>
        /// <param name="responseRequest">The response request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetJob(GetSpecificRecordRequest responseRequest);

        #endregion

        #region Logistics Shipment methods

        /// <summary>
        /// Creates the shipment.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateShipment(CreateRequest createRequest);

        /// <summary>
        /// Updates the shipment.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateShipment(UpdateRequest updateRequest);

        /// <summary>
        /// Deletes the shipment.
        /// </summary>
        /// <param name="deleteRequest">The delete request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteShipment(DeleteRequest deleteRequest);

        /// <summary>
        /// Sends the Fwb Message.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendFwbMessage(SendRequest request);

        /// <summary>
        /// Sends the Fhl Message.
        /// </summary>
        /// <param name="request">The request.</param>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendFhlMessage(SendRequest request);

        #endregion
        
        #region Logistics Consolidation methods

        /// <summary>
        /// Creates the consolidation.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateConsolidation(CreateRequest createRequest);

        /// <summary>
        /// Deletes the consolidation.
        /// </summary>
        /// <param name="deleteRequest">The delete request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteConsolidation(DeleteRequest deleteRequest);

        /// <summary>
        /// Updates the consolidation.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateConsolidation(UpdateRequest updateRequest);

        /// <summary>
        /// Links the shipment to consolidation.
        /// </summary>
        /// <param name="linkRequest">The link request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkShipmentToConsolidation(LinkRequest linkRequest);

        #endregion

        /// <summary>
        /// Creates the crm account.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCrmAccount(CreateRequest createRequest);

        /// <summary>
        /// Updates the crm Account.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCrmAccount(UpdateRequest updateRequest);

        /// <summary>
        /// Gets the crm Account.
        /// </summary>
        /// <param name="specificRecordRequest">The specific Record Request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetUniqueCrmAccount(GetSpecificRecordRequest specificRecordRequest);


        /// <summary>
        /// Creates the worksheet.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse CreateWorksheet(CreateRequest createRequest);

        /// <summary>
        /// Gets the worksheet.
        /// </summary>
        /// <param name="lookUpRequest">The look up Request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse GetWorksheetReport(LookUpRequest lookUpRequest);

        /// <summary>
        /// Gets the worksheets.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetWorksheetsModifiedWithinDateRange(GetRecordsRequest request);

        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
		SequoiaApiResponse Lookup(GetSpecificRecordRequest lookupRequest);

        #region High Line methods
        
        /// <summary>
        /// Creates the Quanebex consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateQuanebexConsignment(CreateRequest request);

        /// <summary>
        /// Updates the Quanebex consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateQuanebexConsignment(UpdateRequest request);

        /// <summary>
        /// Gets the Quanebex consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetQuanebexConsignment(GetSpecificRecordRequest request);

        /// <summary>
        /// Deletes the Quanebex consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteQuanebexConsignment(DeleteRequest request);

        /// <summary>
        /// Maintains the Quanebex split consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse MaintainQuanebexSplitConsignment(UpdateRequest request);

        /// <summary>
        /// Adds the Quanebex house consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddQuanebexHouseConsignment(UpdateRequest request);
        
        /// <summary>
        /// Creates the Quanebex pre arrival consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateQuanebexPreArrivalConsignment(CreateRequest request);

        /// <summary>
        /// Updates the Quanebex pre arrival consignment.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateQuanebexPreArrivalConsignment(UpdateRequest request);

        /// <summary>
        /// Receives the goods for QUANEBEX consignment.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ReceiveGoodsForQUANEBEXConsignment(UpdateRequest updateRequest);

        /// <summary>
        /// Gets the QUANEBEX warehouse locations.
        /// </summary>
        /// <param name="getRecordsRequest">The get records request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetQUANEBEXWarehouseLocations(GetRecordsRequest getRecordsRequest);
        /// <summary>
        /// Associate the ducr to mucr.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AssociateDucrToMucr(CreateRequest request);

        /// <summary>
        /// Disassociate the ducr to mucr.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DisassociateDucrFromMucr(CreateRequest request);

        /// <summary>
        /// Closes the mucr.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CloseMucr(CreateRequest request);
        #endregion

        #region NCTS Methods

        #region Export MethodsNCTS

        /// <summary>
        /// Creates the NCTS declaration.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateNctsDeclaration(CreateRequest request);

        /// <summary>
        /// Sends the NCTS declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendNctsDeclaration(SendRequest sendRequest);

        /// <summary>
        /// Gets the NCTS declaration status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetNctsDeclarationStatus(GetSpecificRecordRequest request);

        /// <summary>
        /// Gets the NCTS transit status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetNctsTransitStatus(GetSpecificRecordRequest request);

        #endregion

        #region Transit Methods

        /// <summary>
        /// Creates the Transit Declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateTransitDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Sends the Transit Declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendTransitDeclaration(SendRequest sendRequest);

        #endregion

        #endregion

        #region CDS Methods

        #region Import Methods

        /// <summary>
        /// Arrives the Export GB Declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ArriveExportGbDeclaration(SendRequest sendRequest);
        /// <summary>
        /// Creates the CDS Import Full declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportFullDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Creates the CDS Import Supplementary declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportSupplementaryDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Creates the CDS Import Simplified declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportSimplifiedDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Creates the CDS Import ClearanceRequest declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportClearanceRequestDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Sends the CDS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendCdsDeclaration(SendRequest createRequest);
        
        #endregion

        #region Export Methods

        /// <summary>
        /// Sends the offline export.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendOfflineExport(SendRequest createRequest);

        /// <summary>
        /// Cancels the CDS declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CancelCdsDeclaration(SendRequest sendRequest);
        /// <summary>
        /// Creates the CDS Export declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsExportDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Links the job declaration.
        /// </summary>
        /// <param name="linkRequest">The Link Request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToCdsDeclaration(LinkRequest linkRequest);

        /// <summary>
        /// Arrives the CDS Declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ArriveDeclaration(CreateRequest createRequest);
        #endregion

        #region common methods

        /// <summary>
        /// Updates the CDS Import full declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportFullDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Updates the CDS Import supplementary declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportSupplementaryDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Updates the CDS Import simplified declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportSimplifiedDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Updates the CDS Import clearance declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportClearanceDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Updates the C21 E idr declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportC21EidrDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Updates the CDS Export declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsExportDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Gets the declaration state.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetDeclarationState(GetSpecificRecordRequest getRequest);

        /// <summary>
        /// Adds the ole Declaration Data.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddOleDeclarationData(CreateRequest createRequest);


        /// <summary>
        /// Creates the CDS worksheet.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsWorksheet(CreateRequest createRequest);

        /// <summary>
        /// Gets the CDS worksheet.
        /// </summary>
        /// <param name="specificRecordRequest">The specific record request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCdsWorksheetReport(GetSpecificRecordRequest specificRecordRequest);

        #endregion
        #endregion

        #region ENS Methods

        /// <summary>
        /// Creates the ENS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateEnsDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Creates the CDS Import C21 Eidr declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportC21EidrDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Gets the CDS Declaration.
        /// </summary>
        /// <param name="createRequest">The create Request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCdsDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Gets the CDS declaration modified since the requested date.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetCdsDeclarationsModifiedSince(GetRecordsRequest getRequest);
        /// <summary>
        /// Sends the ENS declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendEnsDeclaration(SendRequest sendRequest);

        /// <summary>
        /// Updates the ENS declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateEnsDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Links the job declaration to ENS declaration.
        /// </summary>
        /// <param name="linkRequest">The Link To Ens Declaration Request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToEnsDeclaration(LinkRequest linkRequest);

        /// <summary>
        /// Gets the ENS declaration.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetEnsDeclaration(GetSpecificRecordRequest getRequest);

        #endregion

        #region ICS2 ENS methods

        /// <summary>
        /// Creates the ICS2 ENS declaration.
        /// </summary>
        /// <param name="createRequest">The create request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateIcs2EnsDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Gets the ICS2 ENS declaration.
        /// </summary>
        /// <param name="getRequest">The get request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetIcs2EnsDeclaration(GetSpecificRecordRequest getRequest);

        /// <summary>
        /// Sends the ICS2 ENS declaration.
        /// </summary>
        /// <param name="sendRequest">The send request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendIcs2EnsDeclaration(SendRequest sendRequest);

        /// <summary>
        /// Updates the ICS2 ENS declaration.
        /// </summary>
        /// <param name="updateRequest">The update request.</param>
        /// <returns></returns>
        [OperationContract(IsInitiating = false)]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateIcs2EnsDeclaration(UpdateRequest updateRequest);


        #endregion


    }
}
