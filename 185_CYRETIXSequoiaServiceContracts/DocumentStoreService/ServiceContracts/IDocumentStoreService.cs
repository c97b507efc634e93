/*
 * Declares the WCF contract for a document store: document content goes in and out as raw streams,
 * while metadata, deletion and the supported file types use request and response data contracts.
 * Every operation is request-reply and allows, but does not require, a transaction flowed from the
 * caller.
 */
using System.IO;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.ServiceContracts
{
    [ServiceContract]
    public interface IDocumentStoreService
    {
        /// <summary>
        /// The raw stream is the only parameter, so the response object is the only typed data this
        /// call returns.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AddDocumentResponse AddDocument(Stream documentStream);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        AddDocumentForMultipleEntitiesResponse AddDocumentForMultipleEntities(Stream documentStream);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        UpdateDocumentResponse UpdateDocument(Stream documentStream);

        /// <summary>
        /// Content comes back as a bare stream, and a DocumentNotFoundFault is declared for callers
        /// to catch.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof (DocumentNotFoundFault))]
        Stream GetDocument(GetDocumentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDocumentMetaDataResponse GetDocumentMetaData(GetDocumentMetaDataRequest request);

        /// <summary>
        /// DocumentStoreUserDocumentValidationFault is the only fault this contract declares for
        /// deletion.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(DocumentStoreUserDocumentValidationFault))]
        DeleteDocumentResponse DeleteDocument(DeleteDocumentRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSupportedFileTypesResponse GetSupportedFileTypes(GetSupportedFileTypesRequest request);

        [OperationContract(IsOneWay = false)]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveSupportedFileTypesResponse SaveSupportedFileTypes(SaveSupportedFileTypesRequest request);
    }
}
