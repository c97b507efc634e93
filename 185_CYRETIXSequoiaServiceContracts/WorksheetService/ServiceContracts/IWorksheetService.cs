#region Using Directives

using System.Data;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.ServiceContracts
{
    /// <summary>
    /// Interface defining the Worksheet service.
    /// </summary>
    [ServiceContract]
    public interface IWorksheetService
    {
        /// <summary>
        /// Creates the worksheet.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// A populated Worksheet object.
        /// </returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (WorksheetReferenceAlreadyExistsFault))]
        [FaultContract(typeof (ProductNotFoundFault))]
        CreateWorksheetResponse CreateWorksheet(CreateWorksheetRequest request);

        /// <summary>
        /// Updates a worksheet
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// A response for the worksheet being updated.
        /// </returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateWorksheetResponse UpdateWorksheet(UpdateWorksheetRequest request);

        /// <summary>
        /// Gets the worksheet.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A populated Worksheet Object</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWorksheetResponse GetWorksheet(GetWorksheetRequest request);

        /// <summary>
        /// Deletes the worksheet.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An empty response</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        DeleteWorksheetResponse DeleteWorksheet(DeleteWorksheetRequest request);

        /// <summary>
        /// Deletes the worksheets.
        /// </summary>
        /// <param name="request">The request containing a collection of worksheetDomainIdentifiers.</param>
        /// <returns> An emtpy response. </returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (UnableToDeleteWorksheetsFault))]
        DeleteWorksheetsResponse DeleteWorksheets(DeleteWorksheetsRequest request);

        /// <summary>
        /// Get a list of translators by customer.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTranslatorsByCustomerResponse GetTranslatorsByCustomer(GetTranslatorsByCustomerRequest request);

        /// <summary>
        /// Gets worksheet overview details for a given declaration.
        /// </summary>
        /// <param name="request">The Request.</param>
        /// <returns></returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWorksheetSummariesForDeclarationResponse GetWorksheetSummariesForDeclaration(
            GetWorksheetSummariesForDeclarationRequest request);

        /// <summary>
        /// Saves the transitional data as a table.
        /// This driven by the need to carry the data across sessions in the QUANEBEX client.
        /// The tables are only ever overwritten as then are only ever saved on modals.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A number of rows affected.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveTransitionalDataResponse SaveTransitionalData(SaveTransitionalDataRequest request);

        /// <summary>
        /// Toggles the finalised status of the worksheet specified in the request to the specified status.
        /// </summary>
        /// <param name="request">The request specifying the worksheet to toggle the finalisation status
        /// and the status to which the toggle should be set.</param>
        /// <returns>A response containing the state of the worksheet after the toggle.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        ToggleFinaliseWorksheetResponse ToggleFinalisation(ToggleFinaliseWorksheetRequest request);

        /// <summary>
        /// Gets all the data required for the in-memory presentation of the tables for worksheet X and declaration Y
        /// in the QUANEBEX client.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A DataSet containing Worksheet, Worksheet2Declaration, Document tables</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTransitionalDataResponse GetTransitionalData(GetTransitionalDataRequest request);

        /// <summary>
        /// Gets the worksheet report data.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A data set containing the data for the report.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (WorksheetNotFoundFault))]
        GetWorksheetReportDataResponse GetWorksheetReportData(GetWorksheetRequest request);

        /// <summary>
        /// Imports a worksheet based on the given stream which should contain
        /// valid XML.
        /// </summary>
        /// <param name="fileStream">The XML stream that is our worksheet.</param>
        /// <returns>The imported worksheet.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (WorksheetReferenceAlreadyExistsFault))]
        [FaultContract(typeof (ProductNotFoundFault))]
        ImportWorksheetResponse ImportWorksheet(System.IO.Stream fileStream);

        /// <summary>
        /// Gets the worksheets modified within date range.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The worksheets modified within the given time period.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetWorksheetsModifiedWithinDateRangeResponse GetWorksheetsModifiedWithinDateRange(GetWorksheetsModifiedWithinDateRangeRequest request);

        /// <summary>
        /// Maps the XML to a worksheet.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The worksheet mapped from the given XML.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapXmlToWorksheetResponse MapXmlToWorksheet(MapXmlToWorksheetRequest request);

        /// <summary>
        /// Organises the worksheet items to generate a sequenced version
        /// of the worksheet items.
        /// </summary>
        /// <param name="request">The worksheet.</param>
        /// <returns>A sequenced version of the worksheet items.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        OrganiseWorksheetRowsResponse OrganiseWorksheetRows(OrganiseWorksheetRowsRequest request);

        /// <summary>
        /// Builds the declaration items from worksheet.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>A list of declaration items.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        BuildDeclarationItemsFromWorksheetResponse BuildDeclarationItemsFromWorksheet(
                BuildDeclarationItemsFromWorksheetRequest request);

        /// <summary>
        /// Maps the product description from the MPG onto the given
        /// worksheet header.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The populated worksheet.</returns>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof (ProductNotFoundFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapProductDetailsByWorksheetHeaderResponse MapProductDetailsByWorksheetHeader(MapProductDetailsByWorksheetHeaderRequest request);

        /// <summary>
        /// Maps the product description from the MPG onto the given
        /// worksheet row.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The populated worksheet row.</returns>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof (ProductNotFoundFault))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        MapProductDetailsByWorksheetRowResponse MapProductDetailsByWorksheetRow(
                MapProductDetailsByWorksheetRowRequest request);

        /// <summary>
        /// Gets the worksheet report data for declaration identifier.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The dataset containing the worksheet reorts data.</returns>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (WorksheetNotFoundFault))]
        GetWorksheetReportDataForDeclarationIdentifierResponse
                GetWorksheetReportDataForDeclarationIdentifier(
                GetWorksheetReportDataForDeclarationIdentifierRequest request);

        /// <summary>
        /// Updates the worksheet customer.
        /// </summary>
        /// <param name="updateWorksheetCustomerRequest">The update worksheet customer request.</param>
        /// <returns>A response containing a successful code, if the code fails a fault will be returned.</returns>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(UnableToUpdateWorksheetCustomerFault))]
        UpdateWorksheetCustomerResponse UpdateWorksheetCustomer(UpdateWorksheetCustomerRequest updateWorksheetCustomerRequest);
    }
}
