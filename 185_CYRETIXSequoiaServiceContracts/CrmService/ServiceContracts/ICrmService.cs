/*
 * Declares the WCF contract for the CRM service, covering accounts, products, documents, CDS
 * settings, email reports and item favourites. Each operation takes one request data contract and
 * returns one response. Every operation lets a caller's ambient transaction flow into the service
 * when the binding enables transaction flow, so reads and saves can join a client-side
 * transaction. Only six operations declare typed validation faults: the five save operations and
 * StoreItemFavouriteConfigurationForProcessing. The others can report failure only as untyped
 * faults. The interface holds no state and sets no order of calls.
 */
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts
{
	/// <summary>
	/// No Name or Namespace is given, so WCF takes the contract name from the interface and uses
	/// its default namespace. Renaming the interface or any method changes the wire contract and
	/// the default action names, so existing client proxies would stop matching.
	/// </summary>
	[ServiceContract]
	public interface ICrmService
	{
		/// <summary>
		/// IsOneWay = false is the WCF default, written out here: the call is request-reply, and
		/// the client blocks until a response or a fault returns. TransactionFlow Allowed means a
		/// client transaction is propagated only when one exists and the binding enables flow;
		/// otherwise the call runs without it. Whether the service actually enlists is decided by
		/// the implementing class, not here.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAccountResponse GetAccount(GetAccountRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAccountMatchingShortCodeResponse GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CreateProductResponse CreateProduct(CreateProductRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		UpdateProductResponse UpdateProduct(UpdateProductRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		DeleteProductResponse DeleteProduct(DeleteProductRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetProductListResponse GetProductList(GetProductListRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetProductResponse GetProduct(GetProductRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CreateAccountResponse CreateAccount(CreateAccountRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCrmDocumentsResponse GetCrmDocuments(GetCrmDocumentsRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCrmAiStatementsResponse GetCrmAiStatements(GetCrmAiStatementsRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetDefaultDeclarantAccountResponse GetDefaultDeclarantAccount(GetDefaultDeclarantAccountRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		MapXmlToAccountResponse MapXmlToAccount(MapXmlToAccountRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAccountMatchingAccountNumberResponse GetAccountMatchingAccountNumber(GetAccountMatchingAccountNumberRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAccountsResponse GetAccounts(GetAccountsRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetAccountAddressesResponse GetAccountAddresses(GetAccountAddressesRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetDefaultCfspDeclarantAccountResponse GetDefaultCfspDeclarantAccount(GetDefaultCfspDeclarantAccountRequest request);

		/// <summary>
		/// Declaring the fault lets the implementation throw a FaultException typed with this
		/// validation fault. Clients can then catch it with its detail deserialized, instead of
		/// receiving a generic fault.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(CdsAccountRelationshipValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SaveCdsAccountRelationshipsResponse SaveCdsAccountRelationships(SaveCdsAccountRelationshipsRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCdsAccountRelationshipsResponse GetCdsAccountRelationships(GetCdsAccountRelationshipsRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetPrimaryCdsDeclarantResponse GetPrimaryCdsDeclarant(GetPrimaryCdsDeclarantRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetActiveAccountNotesResponse GetActiveAccountNotes(GetActiveAccountNotesRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCdsAdditionalInformationResponse GetCdsAdditionalInformation(GetCdsAdditionalInformationRequest request);

		/// <summary>
		/// Saving additional information has its own fault type, so a client can tell its
		/// validation failures apart from those of the other save operations.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(CrmCdsAdditionalInformationValidationFailedFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SaveCdsAdditionalInformationResponse SaveCdsAdditionalInformation(SaveCdsAdditionalInformationRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse GetCdsDocumentCertificateAuthorisationAdditionalReference(GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request);

		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse SaveCdsDocumentCertificateAuthorisationAdditionalReference(SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request);
		
		/// <summary>
		/// UpdateCrmAccount declares no fault contract, so a failure there reaches clients only as
		/// an untyped fault.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		UpdateCrmAccountResponse UpdateCrmAccount(UpdateCrmAccountRequest request);

		/// <summary>
		/// Only the save side of email reports declares a validation fault; the two read operations
		/// below it declare none.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(EmailReportsValidationFailureFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SaveEmailReportsResponse SaveEmailReports(SaveEmailReportsRequest request);

		/// <summary>
		/// The parameter name differs from the other operations, but the contract still has a
		/// single request argument and a single response.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetEmailReportsResponse GetEmailReports(GetEmailReportsRequest getEmailReportsRequest);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetEmailableReportTypesResponse GetEmailableReportTypes(GetEmailableReportTypesRequest getEmailableReportTypesRequest);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCdsDeclarationItemFavouritesResponse GetCdsDeclarationItemFavourites(GetCdsDeclarationItemFavouritesRequest request);

		/// <summary>
		/// This operation and the next share one fault type, so a client can handle validation
		/// failures from both with the same catch.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(CdsItemFavouriteValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		SaveCdsDeclarationItemsFavouritesResponse SaveCdsDeclarationItemsFavourites(SaveCdsDeclarationItemsFavouritesRequest request);

		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(CdsItemFavouriteValidationFault))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		StoreItemFavouriteConfigurationForProcessingResponse StoreItemFavouriteConfigurationForProcessing(StoreItemFavouriteConfigurationForProcessingRequest request);
		
		/// <summary>
		/// These two party-based reads, like the other Get operations, carry no fault contract.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCrmDocumentsForPartiesResponse GetCrmDocumentsForParties(GetCrmDocumentsForPartiesRequest request);

		[OperationContract(IsOneWay = false)]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		GetCrmAdditionalInformationForPartiesResponse GetCrmAdditionalInformationForParties(GetCrmAdditionalInformationForPartiesRequest request);
	}
}
