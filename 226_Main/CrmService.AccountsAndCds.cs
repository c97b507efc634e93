/*
 * Exposes the account and CDS operations of the WCF CRM service contract. Each public operation
 * forwards its request to a private helper of this partial class and returns that helper's
 * response unchanged. The OperationBehavior attributes decide whether WCF runs the helper inside a
 * transaction scope, and every operation here requires one except GetActiveAccountNotes. The seven
 * account lookup, relationship and declarant operations also carry SequoiaPerformanceCounters.
 * GetCredentialFromOperationContext reads the caller's credential from the operation context for
 * the helpers that need it, such as account creation and XML mapping.
 */
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;

namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        #region Private methods
        /// <summary>
        /// Passes DomainEntitiesProvider to the GetCredential extension on the operation context.
        /// It returns null instead of failing when no credential is present, so every caller must
        /// handle null; CreateAccount2 then stamps Guid.Empty as creator and modifier.
        /// </summary>
        private Common.Domain.Entities.Identity.ICredential GetCredentialFromOperationContext(OperationContext context)
        {


            // extract a reference to the Credential from the service
            Common.Domain.Entities.Identity.ICredential result = context.GetCredential(DomainEntitiesProvider);

            // A missing credential is logged at debug level only, and the request continues.
            if (result == null)
            {
                // no credential to see here. 
                Logger.Debug("No Credentials found in the request headers.");
            }
            return result;
        }
        #endregion

        #region Implementation of ICrmService

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public MapXmlToAccountResponse MapXmlToAccount(MapXmlToAccountRequest request)
        {
            // MapXmlToAccount2 leaves AccountRecord unset when the XML yields no account. It does
            // not treat that case as a fault.
            return MapXmlToAccount2(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountMatchingAccountNumberResponse GetAccountMatchingAccountNumber(GetAccountMatchingAccountNumberRequest request)
        {
            // The helper guards the request and account number with Check before querying. It
            // returns a response with Account unset when no account matches.
            return GetAccountMatchingAccountNumber2(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountsResponse GetAccounts(GetAccountsRequest request)
        {
            return FetchAccounts(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountAddressesResponse GetAccountAddresses(GetAccountAddressesRequest request)
        {
            return FetchAccountAddresses(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDefaultCfspDeclarantAccountResponse GetDefaultCfspDeclarantAccount(GetDefaultCfspDeclarantAccountRequest request)
        {
            return FetchDefaultCfspDeclarantAccount(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCdsAccountRelationshipsResponse SaveCdsAccountRelationships(SaveCdsAccountRelationshipsRequest request)
        {
            return SaveAccountRelationships(request);
        }

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetPrimaryCdsDeclarantResponse GetPrimaryCdsDeclarant(GetPrimaryCdsDeclarantRequest request)
        {
            return FetchPrimaryCdsDeclarant(request);
        }

        /// <summary>
        /// This is the only operation in this part that runs without a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetActiveAccountNotesResponse GetActiveAccountNotes(GetActiveAccountNotesRequest request)
        {
            return BuildActiveAccountNotesResponse(request);
        }

        /// <summary>
        /// From this point on, no operation carries the performance counter attribute.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsAdditionalInformationResponse GetCdsAdditionalInformation(GetCdsAdditionalInformationRequest request)
        {
            return BuildCdsAdditionalInformationResponse(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCdsAdditionalInformationResponse SaveCdsAdditionalInformation(SaveCdsAdditionalInformationRequest request)
        {
            // The helper validates every item before it deletes the stored records. A validation
            // fault therefore leaves the existing additional information in place.
            return SaveCdsAdditionalInformationInternal(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse GetCdsDocumentCertificateAuthorisationAdditionalReference(GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
        {
            // Each stored reference is turned into a domain entity first and then into a DTO.
            return GetCdsDocumentCertificateAuthorisationReferences(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse SaveCdsDocumentCertificateAuthorisationAdditionalReference(SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
        {
            return SaveDocumentCertificateAuthorisationAdditionalReferences(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateCrmAccountResponse UpdateCrmAccount(UpdateCrmAccountRequest request)
        {
            return UpdateCrmAccount2(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveEmailReportsResponse SaveEmailReports(SaveEmailReportsRequest request)
        {
            return SaveEmailReports2(request);
        }

        #endregion
    }
}
