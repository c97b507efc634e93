/*
 * Defines the WCF contract for worksheet work: creating, reading, updating, finalising and
 * deleting worksheets, importing them from a raw stream, organising their rows and mapping rows
 * onto declarations, handling transitional data, and producing reports. Every operation takes one
 * argument and returns one response type. Each carries TransactionFlow(Allowed), so a caller may
 * flow its own transaction in but does not have to. Typed faults are declared per operation. An
 * operation without a FaultContract has no fault type a client can catch as a typed
 * FaultException.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.ServiceContracts
{
    using System.IO;
    using System.ServiceModel;
    using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;


    /// <summary>
    /// No Name or Namespace is set, so WCF derives the contract name from the interface name, and
    /// renaming the interface changes the contract clients see.
    /// </summary>
    [ServiceContract]
    public interface ICdsWorksheetService
    {
        /// <summary>
        /// Only the two fault types listed here reach clients as typed faults; any other exception
        /// from the implementation arrives as an untyped fault.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsWorksheetValidationFault))]
        [FaultContract(typeof(CdsWorksheetReferenceAlreadyExistsFault))]
        CreateCdsWorksheetResponse CreateCdsWorksheet(CreateCdsWorksheetRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ToggleFinaliseResponse ToggleFinalise(ToggleFinaliseRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCdsWorksheetResponse GetCdsWorksheet(GetCdsWorksheetRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateCdsWorksheetResponse UpdateCdsWorksheet(UpdateCdsWorksheetRequest request);

        /// <summary>
        /// Shares CdsWorksheetCannotBeDeletedFault with DeleteCdsWorksheets, so clients can handle
        /// a refused delete the same way for single and batch calls.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsWorksheetCannotBeDeletedFault))]
        DeleteCdsWorksheetResponse DeleteCdsWorksheet(DeleteCdsWorksheetResquest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWorksheetsToImportResponse GetWorksheetsToImport(GetWorksheetsToImportRequest request);

        /// <summary>
        /// Declares four fault types, more than any other operation here; a client has to catch
        /// each FaultException of these types separately.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsDeclarationValidationFault))]
        [FaultContract(typeof(CdsDeclarationUpdateConflictFault))]
        [FaultContract(typeof(DeclarationUcrAndPartCombinationAlreadyUsedFault))]
        [FaultContract(typeof(UnableToLinkCdsDeclarationToAgentInventoryFault))]
        SaveDeclarationAndTransitionalDataResponse SaveDeclarationAndTransitionalData(SaveDeclarationAndTransitionalDataRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapOrganisedWorksheetRowsToCdsDeclarationResponse MapOrganisedWorksheetRowsToCdsDeclaration(MapOrganisedWorksheetRowsToCdsDeclarationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        OrganiseWorksheetRowsResponse OrganiseWorksheetRows(OrganiseWorksheetRowsRequest organiseWorksheetRowsRequest);
        
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsWorksheetCannotBeDeletedFault))]
        DeleteCdsWorksheetsResponse DeleteCdsWorksheets(DeleteCdsWorksheetsRequest request);

        /// <summary>
        /// WCF can hand the raw message body to the operation, and stream it on a streamed binding,
        /// only when a Stream is the sole parameter, so any further input has to travel inside the
        /// stream. XmlSchemaValidationFault is added to the two faults CreateCdsWorksheet declares.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(CdsWorksheetValidationFault))]
        [FaultContract(typeof(CdsWorksheetReferenceAlreadyExistsFault))]
        [FaultContract(typeof(XmlSchemaValidationFault))]
        ImportCdsWorksheetResponse ImportCdsWorksheet(Stream stream);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest getTransitionalDataRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteTransitionalRowsResponse DeleteTransitionalRows(DeleteTransitionalRowsRequest request);

        /// <summary>
        /// Attribute order has no effect, so placing FaultContract first works the same as on the
        /// other operations.
        /// </summary>
        [FaultContract(typeof(WorksheetRowAndDeclarationItemIncompatibleFault))]
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapWorksheetRowToDeclarationItemResponse MapWorksheetRowToDeclarationItem(MapWorksheetRowToDeclarationItemRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToUpdateCdsWorksheetCustomerFault))]
        UpdateCdsWorksheetCustomerResponse UpdateCdsWorksheetCustomer(UpdateCdsWorksheetCustomerRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AutoFinaliseCompletedWorksheetsResponse AutoFinaliseCompletedWorksheets(AutoFinaliseCompletedWorksheetsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        CdsWorksheetReportForWorksheetHeaderResponse GetCdsWorksheetReportForWorksheetHeader(CdsWorksheetReportForWorksheetHeaderRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWorksheetReportForCdsDeclarationResponse GetWorksheetReportForCdsDeclaration(GetWorksheetReportForCdsDeclarationRequest request);
    }
}
