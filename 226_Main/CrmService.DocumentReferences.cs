/*
 * Replaces an account's set of CDS document certificate authorisation additional references, and
 * updates a CRM account together with its primary address. The save handler maps the request
 * records to domain objects and validates each one at commit level. If any record fails, it throws
 * a WCF fault that carries every error message. Otherwise it deletes the account's stored
 * references and writes the new batch. The update handler loads the stored account, copies the
 * request's primary address and then its account fields onto it with ValueInjecter, and persists
 * the address before the account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.CrmService.Model;
using System.ServiceModel;
using UpdateCrmAccountRequest = CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.UpdateCrmAccountRequest;
using UpdateCrmAccountResponse = CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.UpdateCrmAccountResponse;
using ICrmService = CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts.ICrmService;
using SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest = CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest;
using SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse = CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse;
using CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault = CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault;
using CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper = CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers.CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        /// <summary>
        /// This service is used to save the Crm CDS document certificate authorisation additional reference details
        /// </summary>
        /// <param name="request">The document certificate authorisation additional reference to save</param>
        private SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse SaveDocumentCertificateAuthorisationAdditionalReferences(SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
        {
            // The account id resolved here keys both the log messages and the delete, so the
            // account named in the request decides whose existing references are removed.
            var accountId = Service.Contracts.Events.Mappers.EntityIdentifierDtoMapper.ToDomain(request.AccountIdentifier,m_DomainEntitiesProvider);

            // ToList runs the DTO mapping once, so validation, the emptiness check and the data
            // conversion all work on the same domain objects.
            var documentCertificateAuthorisationAdditionalReferences = request.DocumentCertificateAuthorisationAdditionalReferences.Select(dtoRecord => CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDomain(dtoRecord,m_DomainEntitiesProvider)).ToList();

            Logger.Debug(x => x.Message(string.Format("Request recived to SaveCdsDocumentCertificateAuthorisationAdditionalReference for account Id: [{0}]", accountId.Id)));


            // Errors from every record are gathered before any decision, so one fault reports all
            // failures rather than only the first.
            var validationErrors = new List<IValidationError>();

            foreach (var crmCdsDocumentAdditionalReference in documentCertificateAuthorisationAdditionalReferences)
            {
                Logger.Debug(x => x.Message("About to perform validation on Crm CDS"));
                // Each record is validated up to Error level for a commit. For example, with three
                // records where only the second yields two errors, the list ends with two entries
                // and the save is refused.
                validationErrors.AddRange(crmCdsDocumentAdditionalReference.Validate(new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit }));
            }

            if (validationErrors.Any())
            {
                Logger.Debug(x => x.Message(string.Format("[{0}] validation errors detected",
                                             validationErrors.Count)));
                // The fault is thrown before the delete, so a request that fails validation leaves
                // the account's stored references as they were.
                throw new FaultException<CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault>(
                    new CrmCdsDocumentCertificateAuthorisationAdditionalReferenceValidationFailedFault
                    {
                        ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
                    },
                    new FaultReason("Unable to save CDS Document Certificate Authorisation Additional Reference Defaults because validation failed"));
            }

            Logger.Debug(x => x.Message(string.Format("About to remove existing CdsDocumentCertificateAuthorisationAdditionalReferences for account ID:{0}", accountId.Id)));
            // The delete comes before the emptiness check, so a request with an empty list still
            // clears every stored reference for the account.
            m_CrmDataProvider.DeleteCrmCdsDocumentCertificateAuthorisationAdditionalReferencesForAccount(accountId.Id);


            // Once the old set is gone and nothing new was sent, the method returns early and the
            // save call is skipped.
            if (!documentCertificateAuthorisationAdditionalReferences.Any())
            {
                Logger.Debug(x => x.Message("No additional information to save."));
                return new SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse();
            }


            // The validated domain objects become data records in one batch, which is handed to
            // the provider in a single save call.
            var documentCertificateAuthorisationAdditionalReferencedata = ConvertDocumentCertificateAuthorisationAdditionalReferenceToData(documentCertificateAuthorisationAdditionalReferences);

            Logger.Debug(x => x.Message(string.Format("About to save [{0}] records with DocumentCertificateAuthorisationAdditionalReference details",
                                         documentCertificateAuthorisationAdditionalReferences.Count)));

            m_CrmDataProvider.SaveCrmCdsDocumentCertificateAuthorisationAdditionalReferences(documentCertificateAuthorisationAdditionalReferencedata);

            Logger.Debug(x => x.Message("Document certificate authorisation additional reference details saved successfully"));
            return new SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResponse();
        }


        /// <summary>
        /// This service is used to update a Crm account and its primary address
        /// </summary>
        /// <param name="request">The account details to update</param>
        private UpdateCrmAccountResponse UpdateCrmAccount2(UpdateCrmAccountRequest request)
        {
            Logger.Debug(x => x.Message(string.Format("A request has been received to update CRM account with ID: [{0}]",
                                request.Account.AccountId)));

            // The account DTO is first mapped to a domain object and then to a data object. The
            // lookup server service is passed into the data conversion.
            var accountRequest = CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers.AccountDtoMapper.ToDomain(request.Account, DomainEntitiesProvider);


            var accoundDataToUpdate = accountRequest.ToData(m_LookupServerService);

            Logger.Debug(x => x.Message(string.Format("Invoking data provider to GetAccount with ID: [{0}]", accoundDataToUpdate.AccountId)));

            // The stored account is fetched and updated in place, so the request's values are
            // layered onto the persisted record instead of replacing it outright.
            var accountData = m_CrmDataProvider.GetAccount(accountRequest.Id);

            Logger.Debug(x => x.Message(string.Format("Invoking data provider to update primary address ONLY for CRM Account with ID: [{0}]", accoundDataToUpdate.AccountId)));

            // First throws if the stored account has no primary address, and the same holds for
            // the request's addresses on the next line, so both sides must carry one.
            var primaryAddress = accountData.Addresses.First(x => x.IsPrimaryAddress);
            // InjectFrom copies properties that share a name and type from the request's primary
            // address onto the stored one.
            primaryAddress.InjectFrom(accoundDataToUpdate.Addresses.First(x => x.IsPrimaryAddress));

            // Only the primary address is written, and it goes in its own call before the account.
            // Other addresses in the request are not persisted by this method.
            m_CrmDataProvider.UpdateAccountAddress(primaryAddress);

            Logger.Debug(x => x.Message(string.Format("Invoking data provider to update CRM Account with ID: [{0}]", accoundDataToUpdate.AccountId)));
            // Account fields are copied after the address has been saved.
            accountData.InjectFrom(accoundDataToUpdate);

            // The caller is identified from the current WCF operation context, and its user id is
            // recorded as the modifier.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            accountData.ModifiedBy = credential.UserId;
            // ModifiedBy and ModifiedOn are set after the injection, so values copied from the
            // request cannot overwrite them. DateTime.Now records local server time.
            accountData.ModifiedOn = DateTime.Now;

            m_CrmDataProvider.UpdateAccount(accountData);

            return new UpdateCrmAccountResponse();
        }

    }
}
