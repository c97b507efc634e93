/*
 * Implements two things for one account: saving and fetching CDS additional information, and
 * fetching document certificate authorisation references. The save maps the DTOs to domain
 * entities and validates every item at error level for commit. Only if no item fails does it
 * delete all stored records for the account and write the new set, so the submitted list replaces
 * what was stored. The fetch turns data rows into domain entities and then into DTOs.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using ICrmService =
    CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts.ICrmService;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;


namespace CYRETIX.Sequoia.CrmService
{
	public partial class CrmService : ICrmService
	{
		private SaveCdsAdditionalInformationResponse SaveCdsAdditionalInformationInternal(SaveCdsAdditionalInformationRequest request)
		{
			// The account id comes from the request's identifier. It is used for logging and for
			// the delete, but not to stamp the saved rows.
			var accountId = request.AccountIdentifier.ToDomain(m_DomainEntitiesProvider);
			var additionalInformationDetails = request.AdditionalInformation.Select(dto => dto.ToDomain(m_DomainEntitiesProvider)).ToList();

			Logger.Debug(x => x.Message($"Request received to SaveCdsAdditionalInformation for account ID: {accountId.Id}"));

			// Errors from all items are collected before deciding, so the fault lists every
			// failure rather than only the first.
			var validationErrors = new List<IValidationError>();
			foreach (var criteria in additionalInformationDetails)
			{
				Logger.Debug(x => x.Message("About to perform validation on Crm CDS Addition Information"));
				validationErrors.AddRange(criteria.Validate(new ValidationContext
				{
					ValidationLevel = ValidationLevel.Error,
					ValidationMode = ValidationMode.UpToSpecifiedLevel,
					ValidationType = ValidationType.Commit
				}));
			}

			if (validationErrors.Any())
			{
				Logger.Debug(x => x.Message($"[{validationErrors.Count}] Validation errors detected"));
				// The fault carries only the error messages. Nothing has been deleted or written
				// at this point.
				throw new FaultException<CrmCdsAdditionalInformationValidationFailedFault>(
					new CrmCdsAdditionalInformationValidationFailedFault
					{
						ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
					},
					new FaultReason("Unable to save CDS Additional Information Defaults because validation failed."));
			}

			Logger.Debug(x => x.Message($"About to remove existing CdsAddtionalInformationDetails for account ID:{accountId.Id}"));
			// The delete runs before the empty check, so saving an empty list clears the account.
			// For example, saving zero items for an account with three stored records removes all
			// three and writes none.
			m_CrmDataProvider.DeleteCrmCdsAdditionalInformationForAccount(accountId.Id);

			if (!additionalInformationDetails.Any())
			{
				Logger.Debug(x => x.Message("No additional information to save."));
				return new SaveCdsAdditionalInformationResponse();
			}

			// Each row's AccountId is taken from the item's own Account, not from the request's
			// account identifier.
			var accountTaxDefaultCriteriaDetailsData = ConvertAdditionalInformationToData(additionalInformationDetails);

			Logger.Debug(x => x.Message($"About to save [{accountTaxDefaultCriteriaDetailsData.Count}] CdsAddtionalInformation records for account ID:{accountId.Id}"));
			m_CrmDataProvider.SaveCrmCdsAdditionalInformation(accountTaxDefaultCriteriaDetailsData);

			Logger.Debug(x => x.Message("Additional infomration details saved successfully"));
			return new SaveCdsAdditionalInformationResponse();
		}

		private GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse GetCdsDocumentCertificateAuthorisationReferences(GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
		{
			var accountId = request.AccountIdentifier.ToDomain(m_DomainEntitiesProvider);

			Logger.Debug(x => x.Message($"Request received to GetCdsDocumentCertificateAuthorisationAdditionalReference details for the account ID: {accountId.Id}"));

			var results = m_CrmDataProvider.GetCrmCdsDocumentCertificateAuthorisationAdditionalReferences(accountId.Id);

			Logger.Debug(x => x.Message($"Returning {results.Count} records"));
			return new GetCdsDocumentCertificateAuthorisationAdditionalReferenceResponse()
			{
				DocumentCertificateAuthorisationAdditionalReferences = results?.Select(x =>
				{
					// Each row becomes a domain entity keyed by its reference id. InjectFrom
					// copies the properties whose names match. Account is then set explicitly as
					// an entity identifier, because the row holds only the raw AccountId.
					var itemToInsert = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>(x.CdsDocumentCertificateAuthorisationAdditionalReferenceId);

					itemToInsert.InjectFrom(x);
					itemToInsert.Account = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(x.AccountId);
					return itemToInsert;
				}).Select(x => x.ToDto()).ToList()
			};
		}
	}
}
