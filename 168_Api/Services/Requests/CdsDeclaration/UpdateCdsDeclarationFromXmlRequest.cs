/*
 * Updates a stored customs declaration from an XML payload, for one declaration type fixed at
 * construction. The entry method first checks the XML against the schema for that type. It then
 * deserializes the payload and fetches the stored declaration by its local reference number.
 * Before mapping the payload onto the entity, it checks the declaration's type, item order,
 * deletions, status, references and amendment reason. It then revalidates the entity, saves it
 * through the declaration service and, when the declaration already has a movement reference
 * number, sends an amendment through the message processing service. Every failure is collected as
 * an error on one shared response object, and the caller reads that response instead of catching
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
	/// <summary>
	/// Each instance serves a single declaration type. The calling user id is stored per call and
	/// stamped onto the lazily created service clients, so UpdateRecord must run before any service
	/// call.
	/// </summary>
	internal class UpdateCdsDeclarationFromXmlRequest
	{
		#region Members

		/// <summary>
		/// One logger shared by all instances, keyed on the declaring type found through
		/// reflection.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Selects the XSD file, the payload mapper, the import or export path and the stored type
		/// id the declaration must already have.
		/// </summary>
		private readonly CdsInternalDeclarationType m_InternalDeclarationType;
		private readonly IXmlSerialization m_XmlSerialization;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		/// <summary>
		/// Created on first use by the CdsDeclarationServiceClient property and then reused for the
		/// life of this instance.
		/// </summary>
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		/// <summary>
		/// Created on first use by the CdsMessageProcessingServiceClient property and then reused
		/// for the life of this instance.
		/// </summary>
		private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// Set at the start of every UpdateRecord call and copied into a fresh credential each time
		/// a service client property is read.
		/// </summary>
		private Guid m_CallingUserId;
		#endregion

		#region Properties

		/// <summary>
		/// Kept so the XML validator and the rules-engine controller can be resolved only when they
		/// are needed, rather than in the constructor.
		/// </summary>
		public IUnityContainer InjectionContainer { get; }

		/// <summary>
		/// Lazily builds the message processing client from the factory on the first read. Every
		/// read, including later ones, attaches a new credential that carries the current calling
		/// user id, so a reused client always acts for the user of the latest UpdateRecord call.
		/// </summary>
		private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
		{
			get
			{
				if (m_CdsMessageProcessingServiceClient == null)
				{
					m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
				}
				var systemAuthentication = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
				systemAuthentication.UserId = m_CallingUserId;
				m_CdsMessageProcessingServiceClient.Credential = systemAuthentication;
				return m_CdsMessageProcessingServiceClient;
			}
		}

		/// <summary>
		/// Works like the message processing property: it creates the client once and attaches a
		/// fresh credential with the current calling user id on every read.
		/// </summary>
		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				if (m_CdsDeclarationServiceClient == null)
				{
					m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
				}
				var systemAuthentication = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
				systemAuthentication.UserId = m_CallingUserId;
				m_CdsDeclarationServiceClient.Credential = systemAuthentication;
				return m_CdsDeclarationServiceClient;
			}
		}

		/// <summary>
		/// Status ids that block any update; VerifyStatusValidForUpdateAndUpdateResponse compares
		/// the stored declaration's status id against this list.
		/// </summary>
		private readonly Guid[] m_NonUpdatableCdsDeclarationStates =
		{
			Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"),	// Offline
            Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1"),	// Inventory Linked
            Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172"),	// Departed
            Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6")	// Create in progress
        };
		#endregion

		#region Constructor

		/// <summary>
		///		Initializes the request to update an existing CDS declaration using the supplied XML
		/// </summary>
		/// <param name="injectionContainer">The inject container that has a reference to the registered assembly</param>
		/// <param name="internalDeclarationType">The internal declaration type</param>
		public UpdateCdsDeclarationFromXmlRequest(IUnityContainer injectionContainer, CdsInternalDeclarationType internalDeclarationType)
		{
			// The container is only read here; every resolved service below is held for the
			// lifetime of this request object.
			InjectionContainer = injectionContainer;
			m_InternalDeclarationType = internalDeclarationType;
			m_XmlSerialization = injectionContainer.Resolve<IXmlSerialization>();
			m_LookupService = injectionContainer.Resolve<ISequoiaEntityLookupService>();
			m_ServiceClientFactory = injectionContainer.Resolve<IServiceClientFactory>();
			m_DomainEntitiesProvider = injectionContainer.Resolve<IDomainEntitiesProvider>();
		}
		#endregion

		#region Public Functions

		/// <summary>
		///		Updates the current record in the database
		/// </summary>
		public SequoiaApiResponse UpdateRecord(UpdateRequest updateRequest, Guid callingUserId)
		{
			// Must be set first, because both service client properties copy this value into their
			// credential each time they are read.
			m_CallingUserId = callingUserId;

			// Get the appropriate XSD file
			var xsdDocumentFilename = GetXsdFileName();

			// Validate the xml request
			SequoiaApiResponse response;
			// Schema validation runs before any deserialization or service call, so a malformed
			// payload never reaches the declaration service. On failure the out response already
			// holds every schema error; on success it is null and is not used.
			if (!ValidateXmlInput(updateRequest.Content, xsdDocumentFilename, out response))
			{
				return response;
			}
			// update the declaration
			return ProcessCdsDeclarationUpdate(updateRequest.Content);
		}

		#region Private Functions

		/// <summary>
		/// Import types share one workflow and differ only in the mapper that copies the
		/// deserialized payload onto the stored entity. The export type uses a separate workflow
		/// that adds party field length checks.
		/// </summary>
		private SequoiaApiResponse ProcessCdsDeclarationUpdate(string xmlRequest)
		{
			switch (m_InternalDeclarationType)
			{
				case CdsInternalDeclarationType.ImportFullDeclaration:
					return UpdateImportDeclaration(xmlRequest, new UpdateImportFullCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
				case CdsInternalDeclarationType.ImportSupplementaryDeclaration:
					return UpdateImportDeclaration(xmlRequest, new UpdateImportSupplementaryCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
				case CdsInternalDeclarationType.SimplifiedFrontierDeclaration:
					return UpdateImportDeclaration(xmlRequest, new UpdateImportSimplifiedCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
				case CdsInternalDeclarationType.ImportClearanceRequest:
					return UpdateImportDeclaration(xmlRequest, new UpdateImportClearanceRequestCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
				case CdsInternalDeclarationType.ImportEidrDeclaration:
					return UpdateImportDeclaration(xmlRequest, new UpdateImportEidrCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
				case CdsInternalDeclarationType.ExportFullDeclaration:
					return UpdateExportDeclaration(xmlRequest, new UpdateExportCdsDeclarationMapper(m_LookupService, m_DomainEntitiesProvider));
			}
			return null;
		}


		/// <summary>
		/// The generic type is the deserialization target for the payload, and the mapper copies it
		/// onto the fetched entity. Every check adds errors to the same response and returns early.
		/// ReturnValue is set to "true" only when no error was recorded at any step.
		/// </summary>
		private SequoiaApiResponse UpdateExportDeclaration<TCdsDeclarationUpdateType>(string xmlRequest, IUpdateCdsDeclarationMapper<TCdsDeclarationUpdateType> updateCdsDeclarationMapper) where TCdsDeclarationUpdateType : ICdsDeclarationUpdate
		{
			var sequoiaApiResponse = new SequoiaApiResponse();
			try
			{
				// Deserialization happens inside the try, so a payload that passed the schema but
				// still cannot be deserialized ends up as the generic unexpected-error response.
				var cdsDeclarationUpdateType = m_XmlSerialization.DeserializeFromXml<TCdsDeclarationUpdateType>(xmlRequest);
				var declarationToUpdate = GetExistingCdsDeclaration(cdsDeclarationUpdateType.LocalReferenceNumber, sequoiaApiResponse);

				// Return with errors if the declaration does not exist
				if (declarationToUpdate == null)
				{
					// GetExistingCdsDeclaration has already added the "No matching declaration
					// found" or unexpected-error message to the response.
					return sequoiaApiResponse;
				}

				// An offline declaration cannot be updated
				if (declarationToUpdate.AssociatedOfflineExportDeclarationId != null)
				{
					Logger.Debug(x => x.Message("Unable to send CDS declaration. LRN:[{0}] belongs to the Offline Export Declaration", declarationToUpdate.LocalReferenceNumber));

					var errorResponse = new ErrorResponse(string.Format("Offline export declaration matching the supplied LRN:[{0}] can not be sent.", declarationToUpdate.LocalReferenceNumber));
					sequoiaApiResponse.Errors.Add(errorResponse);
					return sequoiaApiResponse;
				}

				// Perform some basic validation before even attempting to map the updates to the domain entity
				if (!ValidateDeclarationCanBeUpdated(cdsDeclarationUpdateType, declarationToUpdate, sequoiaApiResponse))
				{
					return sequoiaApiResponse;
				}

				Logger.Debug(x => x.Message("Invoking mapper to map CDS Declaration updates for LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));

				// Mapping runs only after the pre-mapping checks pass, because those checks
				// compare the payload against the values the stored entity held before the update.
				updateCdsDeclarationMapper.MapDeclarationUpdates(cdsDeclarationUpdateType, declarationToUpdate);

				// This method reports through the response rather than a return value, so the
				// check on errors after it is what stops the save.
				PerformValidationBeforeUpdate(declarationToUpdate, sequoiaApiResponse);

				if (sequoiaApiResponse.Errors.Any())
				{
					return sequoiaApiResponse;
				}

				// Runs after mapping because it measures the party names and streets the payload
				// has just written onto the entity.
				if (!ValidateExportParties(declarationToUpdate, sequoiaApiResponse))
				{
					return sequoiaApiResponse;
				}

				// The && short-circuit means an amendment is sent only after a successful save,
				// and only for a declaration that already has a movement reference number. A save
				// failure leaves its error in the response and skips the send.
				if (CdsDeclarationUpdatedSuccessfully(declarationToUpdate, sequoiaApiResponse) && !String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
				{
					SendCdsDeclarationAmendment(declarationToUpdate, cdsDeclarationUpdateType.ReasonForAmendment, sequoiaApiResponse);
				}

				// Amendment send failures add errors without undoing the save, so in that case the
				// declaration is stored but ReturnValue stays unset.
				if (!sequoiaApiResponse.Errors.Any())
				{
					sequoiaApiResponse.ReturnValue = "true";
				}

			}
			catch (Exception e)
			{
				// Any exception that escapes the steps above, including failures while mapping or
				// deserializing, becomes one generic error message, and the details go only to the
				// log.
				Logger.Error(x => x.Message("An unexpected error occurred performing the request to update a CDS Declaration").Exception(e));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("An unexpected error occurred when attempting to update the CDS Declaration. See error logs for more details."));
			}
			return sequoiaApiResponse;
		}

		/// <summary>
		/// Applies a 35-character limit to party names and streets. Header parties are checked
		/// first and reported together. Items are checked only if the header passes, and the loop
		/// stops at the first item that produces any error, so later items are not reported in that
		/// response. For the Consignor, only the street is checked.
		/// </summary>
		private bool ValidateExportParties(ICdsDeclaration cdsDeclaration, SequoiaApiResponse response)
		{
			IList<string> errors = new List<string>();

			if (cdsDeclaration.Exporter != null)
			{
				ValidateExportPartyName(cdsDeclaration.Exporter.Name, "Exporter", errors);
				ValidateExportPartyStreet(cdsDeclaration.Exporter.Street, "Exporter", errors);
			}
			if (cdsDeclaration.Consignee != null)
			{
				ValidateExportPartyName(cdsDeclaration.Consignee.Name, "Consignee", errors);
				ValidateExportPartyStreet(cdsDeclaration.Consignee.Street, "Consignee", errors);
			}
			if (cdsDeclaration.Consignor != null)
			{
				ValidateExportPartyStreet(cdsDeclaration.Consignor.Street, "Consignor", errors);
			}

			if (errors.Any())
			{
				response.Errors.Add(new ErrorResponse(BuildErrorMessage(errors)));
				return false;
			}

			// A null item collection passes once the header parties are valid.
			if (cdsDeclaration.DeclarationItems == null)
			{
				return true;
			}

			foreach (var declarationItem in cdsDeclaration.DeclarationItems)
			{
				if (declarationItem.Consignor != null)
				{
					ValidateExportPartyStreet(declarationItem.Consignor.Street, "Consignor", errors);
				}
				if (declarationItem.Consignee != null)
				{
					ValidateExportPartyName(declarationItem.Consignee.Name, "Consignee", errors);
					ValidateExportPartyStreet(declarationItem.Consignee.Street, "Consignee", errors);
				}

				// The errors list is empty when the loop starts and no item before this one added
				// anything, so the message built here holds only this item's problems.
				if (errors.Any())
				{
					response.Errors.Add(new ErrorResponse(BuildErrorMessage(errors)));
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Builds one message: a fixed header followed by each error on its own line. For example,
		/// two errors give three lines: the header, "Exporter name must be 35 characters or less."
		/// and "Consignee street must be 35 characters or less.".
		/// </summary>
		private static string BuildErrorMessage(IList<string> errors)
		{
			var errorStringBuilder = new StringBuilder();
			errorStringBuilder.Append("The CDS Declaration could not be updated for the following reason(s):");
			foreach (var error in errors)
			{
				errorStringBuilder.Append(Environment.NewLine);
				errorStringBuilder.Append(error);
			}
			return errorStringBuilder.ToString();
		}

		/// <summary>
		/// Null or empty names pass. A 35-character name passes, and a 36-character name adds
		/// "&lt;partyType&gt; name must be 35 characters or less.".
		/// </summary>
		private void ValidateExportPartyName(string partyName, string partyType, IList<string> errors)
		{
			if (!string.IsNullOrEmpty(partyName) && partyName.Length > 35)
			{
				var errorString = string.Format("{0} name must be 35 characters or less.", partyType);
				errors.Add(errorString);
			}
		}

		/// <summary>
		/// Same rule as the name check: null or empty passes, and more than 35 characters adds a
		/// street error tagged with the party type.
		/// </summary>
		private void ValidateExportPartyStreet(string partyStreet, string partyType, IList<string> errors)
		{
			if (!string.IsNullOrEmpty(partyStreet) && partyStreet.Length > 35)
			{
				var errorString = string.Format("{0} street must be 35 characters or less.", partyType);
				errors.Add(errorString);
			}
		}


		/// <summary>
		/// Follows the same sequence as UpdateExportDeclaration (fetch, offline check, pre-mapping
		/// checks, map, validate, save, optional amendment), without the export party length check.
		/// </summary>
		private SequoiaApiResponse UpdateImportDeclaration<TCdsDeclarationUpdateType>(string xmlRequest, IUpdateCdsDeclarationMapper<TCdsDeclarationUpdateType> updateCdsDeclarationMapper) where TCdsDeclarationUpdateType : ICdsDeclarationUpdate
		{
			var sequoiaApiResponse = new SequoiaApiResponse();
			try
			{
				// Deserialization is inside the try, so a payload that cannot be deserialized
				// returns the generic unexpected-error message rather than an exception.
				var cdsDeclarationUpdateType = m_XmlSerialization.DeserializeFromXml<TCdsDeclarationUpdateType>(xmlRequest);
				var declarationToUpdate = GetExistingCdsDeclaration(cdsDeclarationUpdateType.LocalReferenceNumber, sequoiaApiResponse);

				// Return with errors if the declaration does not exist
				if (declarationToUpdate == null)
				{
					return sequoiaApiResponse;
				}

				// An offline declaration cannot be updated
				if (declarationToUpdate.AssociatedOfflineExportDeclarationId != null)
				{
					Logger.Debug(x => x.Message("Unable to send CDS declaration. LRN:[{0}] belongs to the Offline Export Declaration", declarationToUpdate.LocalReferenceNumber));

					var errorResponse = new ErrorResponse(string.Format("Offline export declaration matching the supplied LRN:[{0}] can not be sent.", declarationToUpdate.LocalReferenceNumber));
					sequoiaApiResponse.Errors.Add(errorResponse);
					return sequoiaApiResponse;
				}

				// Perform some basic validation before even attempting to map the updates to the domain entity
				if (!ValidateDeclarationCanBeUpdated(cdsDeclarationUpdateType, declarationToUpdate, sequoiaApiResponse))
				{
					return sequoiaApiResponse;
				}

				Logger.Debug(x => x.Message("Invoking mapper to map CDS Declaration updates for LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));

				// The pre-mapping checks above compared the payload with the unmodified entity, so
				// this mapping must stay after them.
				updateCdsDeclarationMapper.MapDeclarationUpdates(cdsDeclarationUpdateType, declarationToUpdate);

				PerformValidationBeforeUpdate(declarationToUpdate, sequoiaApiResponse);

				if (sequoiaApiResponse.Errors.Any())
				{
					return sequoiaApiResponse;
				}

				// The amendment is sent only when the save returned true and the declaration has a
				// movement reference number; declarations without one are only saved.
				if (CdsDeclarationUpdatedSuccessfully(declarationToUpdate, sequoiaApiResponse) && !String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
				{
					SendCdsDeclarationAmendment(declarationToUpdate, cdsDeclarationUpdateType.ReasonForAmendment, sequoiaApiResponse);
				}

				// Errors from the amendment send leave ReturnValue unset even though the save has
				// already succeeded.
				if (!sequoiaApiResponse.Errors.Any())
				{
					sequoiaApiResponse.ReturnValue = "true";
				}
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred performing the request to update a CDS Declaration").Exception(e));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("An unexpected error occurred when attempting to update the CDS Declaration. See error logs for more details."));
			}
			return sequoiaApiResponse;
		}

		/// <summary>
		/// Runs in two stages and reports only through the response. Domain validation runs on the
		/// mapped entity at error level in commit mode. If it fails, all of its messages are joined
		/// into one error and the rules engine is skipped. The rules engine runs only for
		/// declarations that have a movement reference number, which are the only ones the
		/// workflows go on to send.
		/// </summary>
		private void PerformValidationBeforeUpdate(ICdsDeclaration declarationToUpdate, SequoiaApiResponse apiResponse)
		{
			// Using the mapped declaration entity, re-perform & ensure none of the mandatory rules are failing
			Logger.Debug(x => x.Message("Performing domain validation for CDS Declaration: [{0}]", declarationToUpdate.LocalReferenceNumber));
			// UpToSpecifiedLevel with level Error limits the results to the error-level rules of a
			// commit validation.
			var validationResults = declarationToUpdate.Validate(new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit });
			// Collected into a list so the same messages can be tested for content and then joined
			// with newlines into one error.
			var domainValidationErrors = validationResults.Select(x => x.ErrorMessage).ToList();
			if (domainValidationErrors.Any())
			{
				var domainValidationErrorMessage = string.Concat("The CDS Declaration could not be updated for the following reason(s):", string.Format("{0}", Environment.NewLine), string.Format("{0}", string.Join(Environment.NewLine, domainValidationErrors)));
				apiResponse.Errors.Add(new ErrorResponse(domainValidationErrorMessage));
				return;
			}

			// Invoke the business rules engine to validate the declaration prior to sending
			// but only if the declaration needs to be sent to QUASALIX.
			if (!String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				Logger.Debug(x => x.Message("Invoking rules engine to run validation rules prior to send for CDS Declaration: [{0}]", declarationToUpdate.LocalReferenceNumber));
				// The controller is resolved on every call rather than held in a field.
				var cdsDeclarationValidationController = InjectionContainer.Resolve<ICdsDeclarationValidationController>();
				var ruleEngineValidationResults = cdsDeclarationValidationController.Validate(declarationToUpdate);
				// All rule failures are joined into one error, one message per line, after a
				// header about sending.
				if (ruleEngineValidationResults.Any())
				{
					var domainValidationErrorMessage = string.Concat("The CDS Declaration could not be sent to QUASALIX for the following reason(s):", string.Format("{0}", Environment.NewLine), string.Format("{0}", string.Join(Environment.NewLine, ruleEngineValidationResults.Select(x => x.ErrorMessage))));
					apiResponse.Errors.Add(new ErrorResponse(domainValidationErrorMessage));
					Logger.Debug(x => x.Message("Validation failed with the following reasons: {0}", domainValidationErrorMessage));
				}
			}
		}

		/// <summary>
		/// Saves through the declaration service and turns each known service fault into a
		/// user-facing error. It returns false for any failure, so the caller can skip the
		/// amendment send. The specific fault catches must stay ahead of the Exception catch, which
		/// would otherwise take them all.
		/// </summary>
		private bool CdsDeclarationUpdatedSuccessfully(ICdsDeclaration declarationToUpdate, SequoiaApiResponse response)
		{
			try
			{
				Logger.Debug(x => x.Message("Invoking CDS Declaration service to update CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				CdsDeclarationServiceClient.SaveDeclaration(declarationToUpdate);
				Logger.Debug(x => x.Message("Successfully saved CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				return true;
			}
			catch (FaultException<CdsDeclarationValidationFault> faultException)
			{
				Logger.Warn(x => x.Message("Validation failed when attempting to update CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				// The fault detail carries a collection of validation errors, which are joined
				// with newlines so each appears on its own line.
				var validationErrorsWhenSaving = String.Join(Environment.NewLine, faultException.Detail.ValidationErrors);
				response.Errors.Add(new ErrorResponse($"The following validation errors occurred when attempting to update the declaration: {Environment.NewLine}{validationErrorsWhenSaving}"));
				return false;
			}
			catch (FaultException<CdsDeclarationUpdateConflictFault>)
			{
				Logger.Warn(x => x.Message("The CDS Declaration with LRN: [{0}] could not be update because another process has updated it", declarationToUpdate.LocalReferenceNumber));
				response.Errors.Add(new ErrorResponse("The declaration could not be updated because it has been updated by another process"));
				return false;
			}
			catch (FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault>)
			{
				Logger.Info(x => x.Message("The declaration UCR/Part combination for CDS Declaration LRN: [{0}] has already been used", declarationToUpdate.LocalReferenceNumber));
				response.Errors.Add(new ErrorResponse("The declaration UCR/Part combination has already been used"));
				return false;
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred when attempting to update CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber).Exception(e));
				response.Errors.Add(new ErrorResponse("An unexpected error occurred when attempting to update the CDS declaration. See error logs for more details"));
				return false;
			}
		}

		/// <summary>
		/// Runs only after a successful save. Every send failure is recorded as an error and is
		/// never rethrown, so the save is kept even if the amendment is not sent.
		/// </summary>
		private void SendCdsDeclarationAmendment(ICdsDeclaration declarationToUpdate, string reasonForAmendment, SequoiaApiResponse response)
		{
			// This call sits outside the try, so an exception here reaches the workflow's own
			// catch and becomes the generic update error.
			var cdsDeclarationEntityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToUpdate);
			try
			{
				Logger.Debug(x => x.Message("Invoking CDS MPE to send CDS declaration amendment for CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				// The reason has already been checked as non-blank by
				// VerifyReasonForAmendmentAndUpdateResponse, because this path runs only for
				// declarations with a movement reference number.
				CdsMessageProcessingServiceClient.SendCdsDeclarationAmendment(cdsDeclarationEntityIdentifier, reasonForAmendment);
				Logger.Debug(x => x.Message("Successfully invoked CDS MPE to send CDS declaration amendment for CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
			}
			catch (FaultException<CdsDeclarationValidationFault> faultException)
			{
				Logger.Warn(x => x.Message("Validation failed when attempting to send CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				string validationErrorsAsString = String.Join(Environment.NewLine, faultException.Detail.ValidationErrors);
				response.Errors.Add(new ErrorResponse($"The following validation errors occurred when attempting to send the declaration: {Environment.NewLine}{validationErrorsAsString}"));
			}
			catch (FaultException<CdsDeclarationStateDoesNotAllowSendFault>)
			{
				Logger.Warn(x => x.Message("Validation failed when attempting to send CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				response.Errors.Add(new ErrorResponse("Declaration status prohibits the declaration from being sent"));
			}
			catch (FaultException<CdsDeclarationSendValidationFault> faultException)
			{
				Logger.Warn(x => x.Message("Send validation failed when attempting to send CDS Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber));
				string validationErrorsAsString = String.Join(Environment.NewLine, faultException.Detail.ValidationErrors);
				response.Errors.Add(new ErrorResponse($"The following validation errors occurred when attempting to send the declaration: {Environment.NewLine}{validationErrorsAsString}"));
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred when attempting to send the CDS Declaration amendment message to QUASALIX for Declaration with LRN: [{0}]", declarationToUpdate.LocalReferenceNumber).Exception(e));
				response.Errors.Add(new ErrorResponse("Failed to transmit the amendment to QUASALIX. See error logs for more details"));
			}
		}

		/// <summary>
		///		Verify that the CDS declaration can be updated basing on the current declaration type, state and the given updates
		/// </summary>
		/// <param name="cdsDeclarationUpdatePayload">The CDS declaration updates provided by the user</param>
		/// <param name="declarationToUpdate">The existing declaration which has been passed</param>
		/// <param name="sequoiaApiResponse">The response object</param>
		/// <returns>Flag indicating whether or not the update can proceed (if an <see cref="ErrorResponse" />has been added to the <see cref="SequoiaApiResponse" /> then the the update should not continue.</returns>
		private bool ValidateDeclarationCanBeUpdated(ICdsDeclarationUpdate cdsDeclarationUpdatePayload, ICdsDeclaration declarationToUpdate, SequoiaApiResponse sequoiaApiResponse)
		{
			// Runs first because the later checks assume the stored declaration is of the type
			// this request handles.
			VerifyInternalDeclarationTypeNotChanging(declarationToUpdate, sequoiaApiResponse);

			// Verify that the declaration type is not changing, because the declaration is not amendable
			if (sequoiaApiResponse.Errors.Any())
			{
				return false;
			}

			// Item order is checked before deletions and the remaining rules; each of the first
			// three stages returns as soon as it has added an error.
			VerifyThatUpdatedItemsAreSequential(cdsDeclarationUpdatePayload, sequoiaApiResponse);

			// Verify that the sequence of the updated declaration items are in sequential order
			if (sequoiaApiResponse.Errors.Any())
			{
				return false;
			}

			// Verify that any declaration items that are being deleted are valid
			VerifyItemDeletions(declarationToUpdate, cdsDeclarationUpdatePayload, sequoiaApiResponse);

			// Verify that the items being deleted does not contain an invalid commodity code "DELETE"
			if (sequoiaApiResponse.Errors.Any())
			{
				return false;
			}

			// From here on the checks do not return early, so one response can list several
			// problems at once, for example a blocked status together with a missing reason for
			// amendment.
			VerifyStatusValidForUpdateAndUpdateResponse(declarationToUpdate, sequoiaApiResponse);

			VerifyDeclarationUcrForUpdateAndUpdateResponse(declarationToUpdate, cdsDeclarationUpdatePayload, sequoiaApiResponse);

			VerifyMasterUcrForUpdateAndUpdateResponse(declarationToUpdate, cdsDeclarationUpdatePayload, sequoiaApiResponse);

			VerifyDeclarationTypeUpdateAndUpdateResponse(declarationToUpdate, cdsDeclarationUpdatePayload, sequoiaApiResponse);

			VerifyReasonForAmendmentAndUpdateResponse(declarationToUpdate, cdsDeclarationUpdatePayload, sequoiaApiResponse);

			return !sequoiaApiResponse.Errors.Any();
		}

		/// <summary>
		/// If the declaration has no movement reference number and the payload marks any item as
		/// deleted, the request is refused with an error about the DELETE commodity code.
		/// </summary>
		private void VerifyItemDeletions(ICdsDeclaration declarationToUpdate, ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			// Items may only be deleted from a declaration which already has an MRN
			if (!String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				return;
			}
			if (cdsDeclarationUpdatePayload.AreAnyItemsBeingDeleted)
			{
				Logger.Info(x => x.Message("Commodity code DELETE cannot be used on a declaration which does not have an MRN"));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("DELETE is not a valid commodity code"));
			}
		}

		/// <summary>
		///		Validates that none of the item numbers are missing from the update
		/// </summary>
		private void VerifyThatUpdatedItemsAreSequential(ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			// Item numbers must run 1, 2, 3 … in the order given. For example, [1, 2, 4] fails at
			// position 2, which expects 3, and [2, 1] fails at once. An empty list passes. Only
			// one error is added, however many numbers are out of place.
			var itemNumbers = cdsDeclarationUpdatePayload.GetItemNumbers();
			for (var itemNumberCounter = 0; itemNumberCounter < itemNumbers.Count; itemNumberCounter++)
			{
				if (itemNumbers[itemNumberCounter] != itemNumberCounter + 1)
				{
					sequoiaApiResponse.Errors.Add(new ErrorResponse("The declaration items must be in sequential order"));
					return;
				}
			}
		}

		/// <summary>
		///		Verifies that the declaration type is not changing as declaration types are not intended to be changable once a declaration has been worked.
		/// </summary>
		/// <param name="declarationToUpdate">The existing declaration that is to be updated</param>
		/// <param name="sequoiaApiResponse">The api response</param>
		private void VerifyInternalDeclarationTypeNotChanging(ICdsDeclaration declarationToUpdate, SequoiaApiResponse sequoiaApiResponse)
		{
			// Compares the stored declaration's internal type id with the id or ids allowed for
			// the API type fixed at construction. A mismatch adds one error naming the API method
			// that cannot be used.
			switch (m_InternalDeclarationType)
			{
				case CdsInternalDeclarationType.ImportFullDeclaration:

					// Ensure the declaration type in the database matches the type expected by the API method
					if (declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0")) // Import Full
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be update using the UpdateCdsImportFullDeclaration method"));
					}
					break;

				case CdsInternalDeclarationType.ImportSupplementaryDeclaration:
					if (declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")) // Import Supplementary
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be update using the UpdateCdsImportSupplementaryDeclaration method"));
					}
					break;

				case CdsInternalDeclarationType.SimplifiedFrontierDeclaration:
					if (declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) // Simplified frontier
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be update using the UpdateCdsImportSimplifiedDeclaration method"));
					}
					break;

				case CdsInternalDeclarationType.ImportClearanceRequest:
					// A clearance request update accepts either of two stored type ids.
					if (declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0") && // Import Full (C21)
					    declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("1B004F1B-ACC9-400D-9A40-A89A00884F2F"))	// Import Clearance Request (C21E)
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be update using the UpdateCdsImportClearanceDeclaration method"));
					}
					break;

				case CdsInternalDeclarationType.ImportEidrDeclaration:
					if (declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20")) // Import C21 EIDR
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be update using the UpdateCdsImportC21EidrDeclaration method"));
					}
					break;

				// The export case accepts any id that
				// CdsDeclarationTypeFunctions.IsDeclarationExportType recognizes, plus the single
				// id named here.
				case CdsInternalDeclarationType.ExportFullDeclaration:
					// Ensure the declaration type in the database matches the type expected by the API method
					if (!CdsDeclarationTypeFunctions.IsDeclarationExportType(declarationToUpdate.InternalDeclarationType.Id) &&
						declarationToUpdate.InternalDeclarationType.Id != Guid.Parse("5694AB74-9076-4291-91D1-F9AFC3F88D65")) // Export Full
					{
						sequoiaApiResponse.Errors.Add(new ErrorResponse("This declaration type cannot be updated using the UpdateExportDeclarationMethod method"));
					}
					break;
			}
		}

		/// <summary>
		///		Check if the reason of amendment is provided when the declaration has a MRN
		/// </summary>
		private void VerifyReasonForAmendmentAndUpdateResponse(ICdsDeclaration declarationToUpdate, ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			// If the CDS declaration does not have an MRN, then its okay for the users to amend the declaration until the declaration is accepted
			if (String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				Logger.Debug(x => x.Message("A reason for amendment for declaration with LRN: [{0}] is not required", declarationToUpdate.LocalReferenceNumber));
				return;
			}

			// Else the user must supply the reason for amendment
			if (string.IsNullOrEmpty(cdsDeclarationUpdatePayload.ReasonForAmendment?.Trim()))
			{
				Logger.Info(x => x.Message("A reason for amendment for declaration with LRN: [{0}] must be supplied because the declaration has an MRN", declarationToUpdate.LocalReferenceNumber));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("A reason for amendment must be supplied"));
				return;
			}
		}

		/// <summary>
		/// For a declaration with a movement reference number, the declaration type must stay the
		/// same. Empty strings are normalized to null on both sides, so a stored "" and a missing
		/// value in the payload count as equal, while "A" against "B", or "A" against empty, is
		/// rejected.
		/// </summary>
		private void VerifyDeclarationTypeUpdateAndUpdateResponse(ICdsDeclaration declarationToUpdate, ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			// No restriction on the Declaration Type if the CDS Declaration does not have an MRN
			if (String.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				Logger.Debug(x => x.Message("Declaration type for declaration with LRN: [{0}] can be updated if required because the declaration has not yet been allocated an MRN", declarationToUpdate.LocalReferenceNumber));
				return;
			}

			var existingDeclarationDeclarationType = string.IsNullOrEmpty(declarationToUpdate.DeclarationType) ? null : declarationToUpdate.DeclarationType;
			var updatedDeclarationDeclarationType = string.IsNullOrEmpty(cdsDeclarationUpdatePayload.DeclarationType) ? null : cdsDeclarationUpdatePayload.DeclarationType;
			if (existingDeclarationDeclarationType != updatedDeclarationDeclarationType)
			{
				Logger.Info(x => x.Message("The Declaration UCR for CDS Declaration with LRN: [{0}] cannot be changed, because the declaration already has an MRN", declarationToUpdate.LocalReferenceNumber));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("You cannot change the declaration type of an accepted declaration"));
			}
		}

		/// <summary>
		///		Verify & Update response depending on Master UCR conditions
		///		If master UCR is not empty and declaration is accepted it cannot be changed or deleted or added
		///		If master record does not exist it can be added without any restriction on the condition that the 
		///		declaration is not accepted.
		/// </summary>
		private void VerifyMasterUcrForUpdateAndUpdateResponse(ICdsDeclaration declarationToUpdate, ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			if (string.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				Logger.Debug(x => x.Message("Master UCR for declaration with LRN: [{0}] can be updated if required because the declaration has not yet been allocated an MRN", declarationToUpdate.LocalReferenceNumber));
				return;
			}

			// The stored master reference comes from the first previous document whose type
			// matches "MCR", ignoring case. It is null when there are no previous documents or
			// none matches.
			var existingMasterRecord = declarationToUpdate.PreviousDocuments?.FirstOrDefault(x => "MCR".Equals(x.Type, StringComparison.OrdinalIgnoreCase))?.Reference;
			var updatedMasterRecord = string.IsNullOrEmpty(cdsDeclarationUpdatePayload.MasterUcr) ? null : cdsDeclarationUpdatePayload.MasterUcr;

			// For a declaration with a movement reference number, adding a master reference where
			// none exists gets its own message. For example, stored null and payload "X" gives the
			// inventory-link error, and the method then returns.
			if (string.IsNullOrEmpty(existingMasterRecord) && !string.IsNullOrEmpty(updatedMasterRecord))
			{
				Logger.Info(x => x.Message("A Master UCR for CDS Declaration with LRN: [{0}] cannot be added to a declaration which already has an MRN", declarationToUpdate.LocalReferenceNumber));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("You cannot inventory link an accepted declaration"));
				return;
			}

			// Any remaining difference is rejected, for example stored "X" with payload "Y" or an
			// empty payload. A payload that matches the stored value passes.
			if (existingMasterRecord != updatedMasterRecord)
			{
				Logger.Info(x => x.Message("The Declaration UCR for CDS Declaration with LRN: [{0}] cannot be changed", declarationToUpdate.LocalReferenceNumber));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("You cannot amend the inventory link for this declaration"));
			}
		}

		/// <summary>
		///		Verify & Update response depending on the declaration UCR conditions
		///		If the declaration has an MRN, the declaration UCR and part number cannot be changed
		/// </summary>
		private void VerifyDeclarationUcrForUpdateAndUpdateResponse(ICdsDeclaration declarationToUpdate, ICdsDeclarationUpdate cdsDeclarationUpdatePayload, SequoiaApiResponse sequoiaApiResponse)
		{
			if (string.IsNullOrEmpty(declarationToUpdate.MovementReferenceNumber))
			{
				Logger.Debug(x => x.Message("Declaration UCR for declaration with LRN: [{0}] can be updated if required because the declaration has not yet been allocated an MRN", declarationToUpdate.LocalReferenceNumber));
				return;
			}

			// The number and its part number are compared exactly as stored and supplied, with no
			// empty-to-null normalization, and a change to either one is rejected.
			if (declarationToUpdate.DeclarationUcr != cdsDeclarationUpdatePayload.DeclarationUcr ||
				declarationToUpdate.DeclarationUcrPartNumber != cdsDeclarationUpdatePayload.DeclarationUcrPartNumber)
			{
				Logger.Info(x => x.Message("The Declaration UCR for CDS Declaration with LRN: [{0}] cannot be changed", declarationToUpdate.LocalReferenceNumber));
				sequoiaApiResponse.Errors.Add(new ErrorResponse("You cannot amend the Declaration UCR for this declaration"));
			}
		}

		/// <summary>
		///		Verify that the declaration status allows for updates
		/// </summary>
		private void VerifyStatusValidForUpdateAndUpdateResponse(ICdsDeclaration declarationToUpdate, SequoiaApiResponse sequoiaApiResponse)
		{
			// This runs for every declaration, with or without a movement reference number.
			if (m_NonUpdatableCdsDeclarationStates.Contains(declarationToUpdate.DeclarationStatus.Id))
			{
				sequoiaApiResponse.Errors.Add(new ErrorResponse("Declaration status prohibits amendment"));
			}
		}

		/// <summary>
		/// Looks up in two steps: first the identifier from the local reference number, then the
		/// declaration from that identifier. A null at either step or any exception adds one error
		/// to the response and returns null, so callers only need to stop when they get null.
		/// </summary>
		private ICdsDeclaration GetExistingCdsDeclaration(string localReferenceNumber, SequoiaApiResponse sequoiaApiResponse)
		{
			try
			{
				Logger.Debug(x => x.Message("Invoking CDS Declaration service to Get Declaration identifier for LRN: [{0}]", localReferenceNumber));
				// Reading the property here creates the client if needed and attaches the caller's
				// credential before the lookup.
				var cdsDeclarationIdentifier = CdsDeclarationServiceClient.GetDeclarationIdentifierFromLrn(localReferenceNumber);
				if (cdsDeclarationIdentifier == null)
				{
					Logger.Info(x => x.Message("A call was made to the API to update a CDS Declaration with LRN: [{0}], but the CDS declaration could not be found", localReferenceNumber));
					sequoiaApiResponse.Errors.Add(new ErrorResponse("No matching declaration found"));
					return null;
				}

				Logger.Debug(x => x.Message("Invoking CDS Declaration service to Get CDS Declaration with CDS DeclarationID: [{0}]", cdsDeclarationIdentifier.Id));
				var declarationToUpdate = CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);

				if (declarationToUpdate == null)
				{
					Logger.Info(x => x.Message("A call was made to the API to update a CDS Declaration with LRN: [{0}], but the CDS declaration could not be found for declaration with ID: [{1}]", localReferenceNumber, cdsDeclarationIdentifier.Id));
					sequoiaApiResponse.Errors.Add(new ErrorResponse("No matching declaration found"));
					return null;
				}

				Logger.Debug(x => x.Message("Returning CDS Declaration to update with LRN: [{0}]", localReferenceNumber));
				return declarationToUpdate;
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("An unexpected error occurred when attempting to get an existing CDS declaration with LRN: [{0}]", localReferenceNumber).Exception(e));
				// The exception is logged but not rethrown, so a service outage reaches the caller
				// as a normal error response.
				sequoiaApiResponse.Errors.Add(new ErrorResponse("An unexpected error occurred fetching the existing CDS Declaration. See error log for more details."));
				return null;
			}
		}

		/// <summary>
		///		Gets the file name of the XSD which is responsible for this CDS declaration
		/// </summary>
		private string GetXsdFileName()
		{
			// Each declaration type has its own update schema, and ValidateXmlInput passes the
			// name returned here to the resolved validator.
			switch (m_InternalDeclarationType)
			{
				case CdsInternalDeclarationType.ImportFullDeclaration:
					return "CdsImportFullDeclarationUpdate.xsd";
				case CdsInternalDeclarationType.ImportSupplementaryDeclaration:
					return "CdsImportSupplementaryDeclarationUpdate.xsd";
				case CdsInternalDeclarationType.SimplifiedFrontierDeclaration:
					return "CdsImportSimplifiedDeclarationUpdate.xsd";
				case CdsInternalDeclarationType.ImportClearanceRequest:
					return "CdsImportClearanceRequestDeclarationUpdate.xsd";
				case CdsInternalDeclarationType.ImportEidrDeclaration:
					return "CdsImportEidrDeclarationUpdate.xsd";
				case CdsInternalDeclarationType.ExportFullDeclaration:
					return "CdsExportFullDeclarationUpdate.xsd";
			}
			return String.Empty;
		}

		/// <summary>
		/// Resolves the validator on every call. All schema errors are gathered under a single
		/// ErrorResponse whose title comes from the resources. The out response is assigned on both
		/// paths, as C# requires, and is null whenever the method returns true.
		/// </summary>
		private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, out SequoiaApiResponse response)
		{
			var xmlValidationErrors = InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);
			if (xmlValidationErrors.Count > 0)
			{
				response = new SequoiaApiResponse();
				var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
				foreach (var xmlValidationError in xmlValidationErrors)
				{
					// Each schema error becomes a sub-entry of the one ErrorResponse, so the
					// response carries a single error item that lists every problem.
					errorResponse.AddError(xmlValidationError);
				}
				response.Errors.Add(errorResponse);
				return false;
			}
			response = null;
			return true;
		}
		#endregion
		#endregion
	}
}
