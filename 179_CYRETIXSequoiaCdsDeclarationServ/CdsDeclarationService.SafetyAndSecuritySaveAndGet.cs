/*
 * Saves an existing safety and security declaration through Helios and the local store, validates
 * declarations for the save and amend paths, and fetches a declaration from Helios while
 * refreshing the local copy. Saving validates, stamps modifier, status and EORI, rounds item gross
 * masses, and snapshots the data record. It then sends the declaration to Helios, logs the result,
 * and upserts the snapshot only when Helios reports no errors. Getting reads the declaration from
 * Helios, overlays locally held ids through helpers in another part of the class, and writes the
 * result back locally before returning it.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using ICredential = CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential;
using IDomainEntitiesProvider = CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
	public partial class CdsDeclarationService : ICdsDeclarationService
	{
		public SaveSafetyAndSecurityDeclarationResultResponse SaveSafetyAndSecurityDeclaration(SaveSafetyAndSecurityDeclarationRequest request)
		{
			var safetyAndSecurityDeclaration = SafetyAndSecurityDeclarationDtoMapper.ToDomain(request.SafetyAndSecurityDeclarationToSave, m_DomainEntitiesProvider);

			Logger.Debug(x => x.Message("Processing request to save safety and security declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			// Validation runs before any user lookup, status change or remote call; an invalid
			// declaration faults with its error messages.
			ValidateDeclaration(safetyAndSecurityDeclaration);

			var operationContext = GetCredentialFromOperationContext(OperationContext.Current);

			if (operationContext != null)
			{
				var userInformation = UserService.GetUserInformationById(operationContext.UserId);
				safetyAndSecurityDeclaration.ModifiedBy = userInformation.FullName;
				safetyAndSecurityDeclaration.ModifiedOn = DateTime.Now;
			}

			// Only Created moves to Updated; any other status is saved as it arrived in the
			// request.
			if (safetyAndSecurityDeclaration.StatusCode == SafetyAndSecurityDeclarationStatus.Created)
			{
				safetyAndSecurityDeclaration.StatusCode = SafetyAndSecurityDeclarationStatus.Updated;
			}

			safetyAndSecurityDeclaration.StatusDateTime = DateTime.Now;

			var organisation = UserService.GetOrganisation();

			safetyAndSecurityDeclaration.DeclarantEori = organisation.Eori;

			// Rounding runs before the data mapping, so the stored record and the Helios message
			// carry the same rounded masses.
			HandleGrossMass(safetyAndSecurityDeclaration);

			Logger.Debug(x => x.Message("Mapping required details to data for safety and security declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			// The record upserted later is this snapshot, taken before the Helios call.
			var safetyAndSecurityDeclarationData = SafetyAndSecurityDeclarationMapper.ToData(safetyAndSecurityDeclaration);

			Logger.Debug(x => x.Message("Invoking Helios to save safety and security declaration for declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			var result = HeliosGatewayServiceClient.SaveSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration);

			// Because of the null-conditional check, a null result counts as success here, as does
			// a null or empty error list.
			var isErrors = result?.Errors != null && result.Errors.Any();
			var status = isErrors ? "Failure" : "Declaration Updated";

			CreateMessageLog(result?.SerializedPayload, "ens\\update", "Helios", status,
			"ISafetyAndSecurityDeclaration", safetyAndSecurityDeclaration.Id);

			// A rejection throws after logging and before the upsert, leaving the local record as
			// it was.
			if (isErrors)
			{
				throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(new SafetyAndSecurityDeclarationValidationFault
				{
					ValidationErrors = result?.Errors
				}, "Failed to save Safety and Security declaration in Helios");
			}

			Logger.Debug(x => x.Message("Invoking data provider to upsert safety and security declaration declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			var safetyAndSecurityDeclarationId = m_DataProvider.UpsertSafetyAndSecurityDeclaration(safetyAndSecurityDeclarationData);

			var sequoiaResult = new SaveSafetyAndSecurityDeclarationResultResponse
			{
				CreatedOn = safetyAndSecurityDeclaration.CreatedOn,
				CreatedBy = safetyAndSecurityDeclaration.CreatedBy,
				ModifiedBy = safetyAndSecurityDeclaration.ModifiedBy,
				ModifiedOn = safetyAndSecurityDeclaration.ModifiedOn,
				SafetyAndSecurityDeclarationEntityIdentifier = EntityIdentifierDtoMapper.ToDto(m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationId))
			};

			return sequoiaResult;
		}

		/// <summary>
		/// Rounds each item's gross mass to three decimals, with exact midpoints rounded away from
		/// zero; for example, 1.2346 becomes 1.235. When at least one item has a mass,
		/// TotalGrossMass becomes the sum of item masses, with missing masses ignored: items of
		/// 1.2346, none and 2.5 give 3.735. When no item has a mass, TotalGrossMass is left
		/// untouched.
		/// </summary>
		private void HandleGrossMass(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
		{
			var hasGrossMass = false;

			foreach (var safetyAndSecurityDeclarationItem in safetyAndSecurityDeclaration.Items)
			{
				if (safetyAndSecurityDeclarationItem.GrossMass != null)
				{
					safetyAndSecurityDeclarationItem.GrossMass = Math.Round(safetyAndSecurityDeclarationItem.GrossMass.Value, 3, MidpointRounding.AwayFromZero);
					hasGrossMass = true;
				}
			}

			if (hasGrossMass)
			{
				safetyAndSecurityDeclaration.TotalGrossMass = safetyAndSecurityDeclaration.Items.Sum(x => x.GrossMass);
			}
		}

		/// <summary>
		/// Runs the declaration's own Validate with error level, up-to-level mode and commit type.
		/// Any returned result becomes part of a validation fault that lists each result's
		/// ErrorMessage.
		/// </summary>
		private void ValidateDeclaration(ISafetyAndSecurityDeclaration safetyAndSecurityDeclaration)
		{
			Logger.Debug(x => x.Message("About to validate safety and security declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			var result = safetyAndSecurityDeclaration
				.Validate(new ValidationContext
				{
					ValidationLevel = ValidationLevel.Error,
					ValidationMode = ValidationMode.UpToSpecifiedLevel,
					ValidationType = ValidationType.Commit
				})
				.ToList();

			if (result.Any())
			{
				Logger.Debug(x => x.Message("Validation errors occurred"));

				throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(
					new SafetyAndSecurityDeclarationValidationFault
					{
						ValidationErrors = result.Select(x => x.ErrorMessage).ToList()
					}, "Safety and security declaration failed validation");
			}
		}

		/// <summary>
		/// Helios is the source of the declaration; an unknown LRN returns an empty response
		/// without touching the local store.
		/// </summary>
		public GetSafetyAndSecurityDeclarationResponse GetSafetyAndSecurityDeclaration(GetSafetyAndSecurityDeclarationRequest request)
		{
			Logger.Debug(x => x.Message("Received request to Get safety and security declaration matching Local Reference Number: [{0}]", request.LocalReferenceNumber));

			var safetyAndSecurityDeclaration = HeliosGatewayServiceClient.GetSafetyAndSecurityDeclaration(request.LocalReferenceNumber);

			if (safetyAndSecurityDeclaration == null)
			{
				Logger.Info(x => x.Message("No safety and security declaration was found in Helios matching LRN: [{0}]", request.LocalReferenceNumber));

				return new GetSafetyAndSecurityDeclarationResponse();
			}

			// The overlay sets the local id and party account ids before the upsert, so the stored
			// record keeps them.
			MapLocallyStoredDataToSafetyAndSecurityDeclaration(safetyAndSecurityDeclaration);

			Logger.Debug(x => x.Message("Updating local data from retrieved safety and security declaration with LRN: [{0}]", safetyAndSecurityDeclaration.LocalReferenceNumber));

			// A get also writes: the declaration from Helios is upserted locally, and the returned
			// id replaces the declaration's Id before it is mapped to the DTO.
			safetyAndSecurityDeclaration.Id = m_DataProvider.UpsertSafetyAndSecurityDeclaration(SafetyAndSecurityDeclarationMapper.ToData(safetyAndSecurityDeclaration));

			var sequoiaResult = new GetSafetyAndSecurityDeclarationResponse
			{
				SafetyAndSecurityDeclaration = SafetyAndSecurityDeclarationDtoMapper.ToDto(safetyAndSecurityDeclaration)
			};

			return sequoiaResult;
		}
	}
}
