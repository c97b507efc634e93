/*
 * Declares the WCF SOAP service contract for the Sequoia API, a flat list of request-reply
 * operations that a service class implements and that clients call across the wire. Most
 * operations take one request data contract and return a shared response envelope, usually
 * SequoiaApiResponse. The request type tends to follow the verb: Create, Update, Delete, Send and
 * Link operations take the matching request class, and single-record reads take
 * GetSpecificRecordRequest. Some operations break this pattern. Every operation except
 * GetApiVersion and GetEvents also carries TransactionLoggingBehavior.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using System.IO;
using CYRETIX.Sequoia.Api.MessageLogging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

namespace CYRETIX.Sequoia.Api.Contracts.ServiceContracts
{
    /// <summary>
    /// The attribute sets no Name or Namespace, so WCF uses the interface name as the contract name
    /// along with its default namespace. Renaming the interface therefore changes the published
    /// WSDL and the SOAP actions that existing clients send.
    /// </summary>
    [ServiceContract]
    public interface ISequoiaApiSoapService
    {
        /// <summary>
        /// This is the only operation that returns a raw Stream rather than a response data
        /// contract, and it takes a bare string instead of a request class. Changing the return
        /// type would change the shape of the response message that clients read.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        Stream GetMetaData(string name);

        /// <summary>
        /// Although it also serves metadata, this operation uses the same single-record request and
        /// SequoiaApiResponse envelope as the record reads, unlike the Stream-based GetMetaData
        /// above.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetXsdMetaData(GetSpecificRecordRequest request);

        /// <summary>
        /// GetApiVersion takes no parameters and is one of only two operations without
        /// TransactionLoggingBehavior. The other is GetEvents.
        /// </summary>
        [OperationContract]
        SequoiaApiResponse GetApiVersion();

        /// <summary>
        /// This is the only operation that takes BatchProcessRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ProcessBatch(BatchProcessRequest batchProcessRequest);

        /// <summary>
        /// The three transaction operations share TransactionRequest and return TransactionResponse
        /// rather than SequoiaApiResponse. Clients handling these calls must expect that separate
        /// response type.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        TransactionResponse BeginTransaction(TransactionRequest transactionRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        TransactionResponse CommitTransaction(TransactionRequest transactionRequest);

        /// <summary>
        /// Rollback has exactly the same signature as Commit. WCF derives each action from the
        /// method name, so the operation called, not the payload, decides which one runs.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        TransactionResponse RollbackTransaction(TransactionRequest transactionRequest);

        /// <summary>
        /// This is the only operation that takes ModifiedRecordsRequest. The other "modified since"
        /// reads take GetRecordsRequest, yet all of them return SequoiaRecordListResponse.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetAgentInventoriesFromDate(ModifiedRecordsRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetAgentInventoryRecord(GetSpecificRecordRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetFrontierDeclarationResponse(GetSpecificRecordRequest responseRequest);

        /// <summary>
        /// ValidateGbDeclaration is the only operation that takes ValidateRecordRequest and the
        /// only one that returns SequoiaValidationResponse.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaValidationResponse ValidateGbDeclaration(ValidateRecordRequest request);

        /// <summary>
        /// The Gb declaration create variants for import, Fsd import and export all take the same
        /// CreateRequest. Each variant is distinguished only by which operation is invoked.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateImportGbDeclaration(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateFsdImportGbDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateExportGbDeclaration(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateImportGbDeclaration(UpdateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateExportGbDeclaration(UpdateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteGbDeclaration(DeleteRequest request);

        /// <summary>
        /// Sending and cancelling a Gb declaration both take SendRequest, so the same request shape
        /// drives two different actions.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendGbDeclaration(SendRequest request);
        
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationReportList(GetSpecificRecordRequest responseRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetFullAcceptedDeclarationResponse(GetSpecificRecordRequest responseRequest);
        
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCustomsReportDeclarationResponse(GetSpecificRecordRequest responseRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationErrorResponseList(GetSpecificRecordRequest responseRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclaration(GetSpecificRecordRequest responseRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendGbDeclarationCancellation(SendRequest sendRequest);

        /// <summary>
        /// The Amend operations take UpdateRequest, just as the plain Update operations do. They
        /// are told apart only by their operation names.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AmendAcceptedExportGbDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AmendAcceptedImportGbDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// The modified-since query and the template list both take GetRecordsRequest and return
        /// SequoiaRecordListResponse, a list envelope instead of the single-record one.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetGbDeclarationsModifiedSince(GetRecordsRequest getRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetGbDeclarationTemplateList(GetRecordsRequest getRequest);

        /// <summary>
        /// Fetching from a template returns a single-record SequoiaApiResponse, whereas the
        /// template list above returns the list envelope.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetGbDeclarationFromTemplate(GetSpecificRecordRequest getRequest);

        /// <summary>
        /// The job operations follow the verb-to-request pattern: CreateRequest, UpdateRequest,
        /// DeleteRequest, LinkRequest for linking and references, and GetSpecificRecordRequest for
        /// GetJob.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateJob(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateJob(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteJob(DeleteRequest deleteRequest);

        /// <summary>
        /// Every link and unlink pair below takes LinkRequest, and so does AddReferenceToJob. Each
        /// pair is separated only by its operation name.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToShipment(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UnlinkJobFromShipment(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToAgentInventory(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UnlinkJobFromAgentInventory(LinkRequest linkRequest);
        
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToDeclaration(LinkRequest linkRequest);
        
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddReferenceToJob(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateJobReferenceType(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetJob(GetSpecificRecordRequest responseRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateShipment(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateShipment(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteShipment(DeleteRequest deleteRequest);

        /// <summary>
        /// SendFwbMessage and SendFhlMessage share SendRequest and differ only in the operation
        /// invoked.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendFwbMessage(SendRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendFhlMessage(SendRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateConsolidation(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteConsolidation(DeleteRequest deleteRequest);

        /// <summary>
        /// The parameter is named createRequest but its type is UpdateRequest. WCF uses parameter
        /// names as wrapper element names in the SOAP body, so renaming it would change the message
        /// that clients must send.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateConsolidation(UpdateRequest createRequest);
        
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkShipmentToConsolidation(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCrmAccount(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCrmAccount(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetUniqueCrmAccount(GetSpecificRecordRequest specificRecordRequest);


        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateWorksheet(CreateRequest createRequest);

        /// <summary>
        /// This is the only operation that takes LookUpRequest. The Lookup operation further down
        /// takes GetSpecificRecordRequest, and GetCdsWorksheetReport does too.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetWorksheetReport(LookUpRequest lookUpRequest);
        
        /// <summary>
        /// This operation has a list-style name but returns SequoiaApiResponse, not
        /// SequoiaRecordListResponse. Callers must read it through the general envelope.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetWorksheetsModifiedWithinDateRange(GetRecordsRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse Lookup(GetSpecificRecordRequest lookupRequest);

        /// <summary>
        /// The Quanebex consignment operations follow the verb pattern. Maintaining a split
        /// consignment and adding a house consignment both take UpdateRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateQuanebexConsignment(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateQuanebexConsignment(UpdateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetQuanebexConsignment(GetSpecificRecordRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DeleteQuanebexConsignment(DeleteRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse MaintainQuanebexSplitConsignment(UpdateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddQuanebexHouseConsignment(UpdateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateQuanebexPreArrivalConsignment(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateQuanebexPreArrivalConsignment(UpdateRequest request);

        /// <summary>
        /// The casing "QUANEBEX" here differs from the "Quanebex" used above. Because WCF takes
        /// operation names from method names and matches them case-sensitively, clients must use
        /// this exact spelling.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ReceiveGoodsForQUANEBEXConsignment(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetQUANEBEXWarehouseLocations(GetRecordsRequest getRecordsRequest);

        /// <summary>
        /// Associate, Disassociate and Close all take CreateRequest, even though only Associate
        /// creates anything by name.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AssociateDucrToMucr(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse DisassociateDucrFromMucr(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CloseMucr(CreateRequest request);

        /// <summary>
        /// GetEvents takes no parameters and, like GetApiVersion, has no
        /// TransactionLoggingBehavior.
        /// </summary>
        [OperationContract]
        SequoiaApiResponse GetEvents();

        /// <summary>
        /// The Ncts operations follow the usual pattern: create with CreateRequest, send with
        /// SendRequest, and query both status operations with GetSpecificRecordRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateNctsDeclaration(CreateRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendNctsDeclaration(SendRequest sendRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetNctsDeclarationStatus(GetSpecificRecordRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetNctsTransitStatus(GetSpecificRecordRequest request);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateTransitDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Arrival for Gb export declarations takes SendRequest, whereas ArriveDeclaration further
        /// down takes CreateRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ArriveExportGbDeclaration(SendRequest sendRequest);

        /// <summary>
        /// Creates and populates Import Full CDS Declaration.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportFullDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Each Cds import variant has its own create operation taking CreateRequest and a matching
        /// update operation taking UpdateRequest further down.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportSupplementaryDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportSimplifiedDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportClearanceRequestDeclaration(CreateRequest createRequest);

        /// <summary>
        /// SendCdsDeclaration and SendOfflineExport take SendRequest, but the parameter is named
        /// createRequest. That name forms part of the wire message, so it must stay in step with
        /// clients.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendCdsDeclaration(SendRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendOfflineExport(SendRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsExportDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToCdsDeclaration(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsImportC21EidrDeclaration(CreateRequest createRequest);

        /// <summary>
        /// Unlike the other Get operations, this read takes CreateRequest, so clients must send
        /// that type here.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCdsDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse ArriveDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportFullDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportSupplementaryDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportSimplifiedDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportClearanceDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsImportC21EidrDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateCdsExportDeclaration(UpdateRequest updateRequest);

        /// <summary>
        /// Cancelling a Cds declaration goes through SendRequest, matching
        /// SendGbDeclarationCancellation rather than DeleteRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CancelCdsDeclaration(SendRequest sendRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetDeclarationState(GetSpecificRecordRequest getRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendTransitDeclaration(SendRequest sendRequest);

        /// <summary>
        /// Ole declaration data is added through CreateRequest. Adding an overload of any operation
        /// would need a distinct Name on OperationContract, because WCF does not allow two
        /// operations with the same name.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse AddOleDeclarationData(CreateRequest createRequest);

        // CDS Worksheets

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateCdsWorksheet(CreateRequest createRequest);

        /// <summary>
        /// The Cds worksheet report takes GetSpecificRecordRequest, whereas the non-Cds
        /// GetWorksheetReport takes LookUpRequest.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetCdsWorksheetReport(GetSpecificRecordRequest specificRecordRequest);

        /// <summary>
        /// GetCdsDeclarationsModifiedSince returns SequoiaRecordListResponse through
        /// GetRecordsRequest, the same shape as GetGbDeclarationsModifiedSince.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaRecordListResponse GetCdsDeclarationsModifiedSince(GetRecordsRequest getRequest);

        #region ENS

        /// <summary>
        /// The Ens operations come in two parallel sets, plain Ens and Ics2 Ens. Each set covers
        /// create, get, send and update, and only the plain set has a job-link operation.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateEnsDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendEnsDeclaration(SendRequest sendRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateEnsDeclaration(UpdateRequest updateRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse LinkJobToEnsDeclaration(LinkRequest linkRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetEnsDeclaration(GetSpecificRecordRequest getRequest);

        /// <summary>
        /// The Ics2 set repeats the plain Ens signatures exactly, so only the operation name
        /// decides which of the two a client reaches.
        /// </summary>
        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse CreateIcs2EnsDeclaration(CreateRequest createRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse GetIcs2EnsDeclaration(GetSpecificRecordRequest getRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse SendIcs2EnsDeclaration(SendRequest sendRequest);

        [OperationContract]
        [TransactionLoggingBehavior]
        SequoiaApiResponse UpdateIcs2EnsDeclaration(UpdateRequest updateRequest);

        #endregion

    }
}
