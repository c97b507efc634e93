/*
 * Sends a declaration that is already stored, named by its local reference number (LRN), and
 * reports each problem in the response instead of throwing. SendCdsDeclaration runs its checks in
 * a fixed order: the XML schema, deserialization, the lookup by LRN, the offline export exclusion
 * and the licence module. The first of these to fail adds its error and returns. After that, two
 * validation passes are pooled, and only a clean result leads to the send under the caller's
 * credential. The container supplies some dependencies at construction and resolves others on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.LicenceService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers;
using CYRETIX.Sequoia.ValidationRulesEngine.ValidationControllers.CdsDeclaration;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.CdsDeclaration
{
	public class SendCdsDeclarationRequest
	{
		private readonly IUnityContainer                         m_InjectionContainer;
		private readonly IDomainEntitiesProvider                 m_DomainEntitiesProvider;
		private readonly ICdsDeclarationValidationController     m_CdsDeclarationValidationController;
		private readonly ILicenceServiceClient m_LicenceServiceClient;

		private ILoggingService Logger { get; }

		/// <summary>
		/// Resolves the entities provider, the validation controller and the licence client once.
		/// The XML validator, the serializer and the service client factory are resolved on every
		/// call instead.
		/// </summary>
		public SendCdsDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer)
		{
			m_InjectionContainer = injectionContainer;
			Logger = logger;
			m_DomainEntitiesProvider = m_InjectionContainer.Resolve<IDomainEntitiesProvider>();
			m_CdsDeclarationValidationController = m_InjectionContainer.Resolve<ICdsDeclarationValidationController>();
			m_LicenceServiceClient = m_InjectionContainer.Resolve<ILicenceServiceClient>();
		}

		/// <summary>
		/// Every path returns the same response object. Errors are added only on paths that return
		/// early, and ReturnValue becomes "True" only after the send succeeds.
		/// </summary>
		public SequoiaApiResponse SendCdsDeclaration(SendRequest sendRequest, Guid callingUserId)
		{
			var response = new SequoiaApiResponse();

			// The schema check runs first. The empty-content check below is reached only when the
			// validator reported no failures for that content.
			if (!ValidateXmlInput(sendRequest.Content, "SendCdsDeclaration.xsd", response))
			{
				Logger.Debug(x => x.Message("Failed to validate XML"));
				return response;
			}

			if (string.IsNullOrEmpty(sendRequest.Content))
			{
				GenerateSingleErrorResponse(response, "Invalid Xml Input", "Xml input to send CDS declaration is invalid");
				return response;
			}

			// Deserialize into CdsDeclarations
			var deserializedSendRequest = DeSerializeFromCreateRequest(sendRequest, response);

			if (deserializedSendRequest == null)
			{
				return response;
			}

			var serviceClientFactory = m_InjectionContainer.Resolve<IServiceClientFactory>();
			var cdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
			// Maps the LRN to the stored declaration's identifier; null means that no declaration
			// has that LRN.
			var cdsDeclarationIdentifier = cdsDeclarationServiceClient.GetDeclarationIdentifierFromLrn(deserializedSendRequest.localReferenceNumber);

			if (cdsDeclarationIdentifier == null)
			{
				Logger.Debug(x => x.Message(string.Format("Unable to send CDS declaration. LRN:[{0}] could not be found", deserializedSendRequest.localReferenceNumber)));
				var responseError = new ErrorResponse(string.Format("Declaration matching the supplied LRN:[{0}] not found.", deserializedSendRequest.localReferenceNumber));
				response.Errors.Add(responseError);
				return response;
			}

			var cdsDeclaration = cdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);

			// A declaration linked to an offline export declaration is refused before the licence
			// and validation checks.
			if (cdsDeclaration.AssociatedOfflineExportDeclarationId != null)
			{
				Logger.Debug(x => x.Message(string.Format("Unable to send CDS declaration. LRN:[{0}] belongs to the Offline Export Declaration", deserializedSendRequest.localReferenceNumber)));
				var responseError = new ErrorResponse(string.Format("Offline export declaration matching the supplied LRN:[{0}] can not be sent.", deserializedSendRequest.localReferenceNumber));
				response.Errors.Add(responseError);
				return response;
			}

			var currentLicence = m_LicenceServiceClient.GetLicence();

			// Is the Module in the current license
			string moduleName;
			// Trader dress rehearsal (test) declarations need a different licence module from live
			// ones.
			if (cdsDeclaration.IsTraderDressRehearsal)
			{
				moduleName = "CDS Test Declarations";
			}
			else
			{
				moduleName = "CDS Declarations";
			}

			// Contains is a substring test on each licensed module name. So "CDS Test
			// Declarations" does not license live sends, because "CDS Declarations" is not a
			// substring of it. A live module name does not satisfy the test check either.
			if (!currentLicence.ModuleNames.Any(x => x.Contains(moduleName)))
			{
				Logger.Warn(x => x.Message(string.Format("The current Sequoia License does not have module [{0}] enabled.", moduleName)));
				response.Errors.Add(new ErrorResponse(string.Format("Unable to process request. {0} is not a licensed module.", moduleName)));
				return response;
			}

			// Business Rule Validation
			var validationResultsAsStrings = ValidateCdsDeclaration(cdsDeclaration);

			// Check for Import inventory linked TDR.
			if (IsImportTraderDressRehearsalAndInventoryLinked(cdsDeclaration))
			{
				// The message joins the business-rule list, so it is reported with the other
				// errors and blocks the send in the same way.
				NotifyUserUnableToSendInventoryLinkedTdr(validationResultsAsStrings);
			}

			// This second, separate validation pass runs even when the first pass has already
			// found errors, so every message is reported in one response.
			var resultList = m_CdsDeclarationValidationController.Validate(cdsDeclaration);

			var humanReadableErrorMessages = new List<string>();

			if (resultList.Any())
			{
				humanReadableErrorMessages = resultList.Select(x => x.ErrorMessage).ToList();
			}

			// Business-rule messages come first, then the controller's messages. Each one becomes
			// its own ErrorResponse, and any message at all stops the send.
			if (validationResultsAsStrings.Any() || humanReadableErrorMessages.Any())
			{
				foreach (var humanReadableErrorMessage in humanReadableErrorMessages)
				{
					validationResultsAsStrings.Add(humanReadableErrorMessage);
				}

				UpdateResponseWithSendDeclarationErrors(validationResultsAsStrings, response);

				return response;
			}

			// Send Declaration
			try
			{
				// The send runs as the calling user: a new credential carries callingUserId to the
				// message processing service.
				var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
				credential.UserId = callingUserId;
				var cdsMessageProcessingService = serviceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>();
				cdsMessageProcessingService.Credential = credential;
				cdsMessageProcessingService.SendCdsDeclaration(cdsDeclarationIdentifier);
			}
			catch (FaultException<CdsDeclarationValidationFault> ex)
			{
				// Each validation error in the server's fault becomes a separate ErrorResponse
				// under the same caption.
				foreach (var validationError in ex.Detail.ValidationErrors)
				{
					GenerateSingleErrorResponse(response, "Validation failure", validationError);
				}

				return response;
			}
			catch (FaultException<CdsDeclarationStateDoesNotAllowSendFault>)
			{
				GenerateSingleErrorResponse(response, Resources.CdsDeclarationDoesNotAllowSendFaultCaption, Resources.CdsDeclarationDoesNotAllowSendFaultMessage);
				return response;
			}
			catch (Exception e)
			{
				// Any other failure is logged with its exception, and the caller gets only a
				// generic message that points to the log.
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to Send CDS Declaration").Exception(e));
				GenerateSingleErrorResponse(response, "Failed to send CDS Declaration", "See error log for further detail.");
				return response;
			}

			response.ReturnValue = "True";
			return response;
		}

		/// <summary>
		/// Appends to the caller's list rather than to the response, so the message goes through
		/// UpdateResponseWithSendDeclarationErrors along with the others.
		/// </summary>
		private void NotifyUserUnableToSendInventoryLinkedTdr(IList<string> response)
		{
			response.Add("Import Inventory linked declarations are not supported in the CDS test (TDR) environment. Remove the Z - MCR Previous Document [40] record");
		}

		/// <summary>
		/// True only for a test declaration of an import type that has at least one previous
		/// document of category "Z" and type "MCR", compared ignoring case. Any other declaration
		/// returns false without its documents being examined.
		/// </summary>
		private bool IsImportTraderDressRehearsalAndInventoryLinked(ICdsDeclaration cdsDeclaration)
		{
			if (cdsDeclaration.IsTraderDressRehearsal && cdsDeclaration.InternalDeclarationType.Id.IsDeclarationImportType())
			{
				return cdsDeclaration.PreviousDocuments.Any(x => "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase)
						                                         && "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase));
			}

			return false;
		}

		/// <summary>
		/// Wraps each message as "Failed to send CDS declaration for the following reason:
		/// [message]", one ErrorResponse per message.
		/// </summary>
		private void UpdateResponseWithSendDeclarationErrors(IList<string> validationErrors, SequoiaApiResponse response)
		{
			foreach (var validationError in validationErrors)
			{
				var responseError = new ErrorResponse(string.Format("Failed to send CDS declaration for the following reason: [{0}]", validationError));
				response.Errors.Add(responseError);
			}
		}

		/// <summary>
		/// Validates the declaration as for a commit, with level Error and mode UpToSpecifiedLevel.
		/// It returns only the messages, in a mutable list that the caller appends to; an empty
		/// list means no errors.
		/// </summary>
		private IList<string> ValidateCdsDeclaration(ICdsDeclaration objectToValidate)
		{
			IList<string> result = new List<string>();

			var validationContext = new ValidationContext
				                        {
					                        ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel.Error,
					                        ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel,
					                        ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType.Commit
				                        };

			foreach (var error in CYRETIX.Sequoia.Common.Domain.Validation.SequoiaEntityExtensionMethods.Validate(objectToValidate, validationContext).ToList())
			{
				result.Add(error.ErrorMessage);
			}

			return result;
		}

		/// <summary>
		/// The invalidXmlInput argument becomes the ErrorResponse title and errorMessage its single
		/// detail. Callers pass any caption here, not only XML ones.
		/// </summary>
		private void GenerateSingleErrorResponse(SequoiaApiResponse response, string invalidXmlInput, string errorMessage)
		{
			var responseError = new ErrorResponse(invalidXmlInput);
			responseError.AddError(errorMessage);
			response.Errors.Add(responseError);
		}

		/// <summary>
		/// When deserialization yields null, this adds an error that echoes the whole request
		/// content and returns null, which makes the caller stop.
		/// </summary>
		private sendCdsDeclaration DeSerializeFromCreateRequest(SendRequest sendRequest, SequoiaApiResponse response)
		{
			var result = m_InjectionContainer.Resolve<IXmlSerialization>().DeserializeFromXml<sendCdsDeclaration>(sendRequest.Content);

			if (result == null)
			{
				Logger.Debug(x => x.Message(string.Format("Unable to deserialize XML content {0}", sendRequest.Content)));
				var xmlDeserializationFailureResponse = new ErrorResponse(string.Format("Unable to deserialize XML content {0}", sendRequest.Content));
				response.Errors.Add(xmlDeserializationFailureResponse);
				return null;
			}

			return result;
		}

		/// <summary>
		/// Validate xml contract against matching XSD Schema type definition
		/// </summary>
		/// <param name="xmlInput">The xml input to validate</param>
		/// <param name="xsdDocumentFileName">The filename of the schema resource to use.</param>
		/// <param name="response">the response object to update if there are validation errors</param>
		/// <returns>True if the xml input passed schema validation</returns>
		private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
		{
			// All failure messages are grouped under one ErrorResponse with the schema-failure
			// title. True is returned only when the validator found no failures.
			var schemaValidationFailures = m_InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xmlInput, xsdDocumentFileName);

			var validationFailureOccured = schemaValidationFailures.Count > 0;

			if (validationFailureOccured)
			{
				var responseError = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);

				foreach (var schemaValidationFailure in schemaValidationFailures)
				{
					responseError.AddError(schemaValidationFailure);
				}

				response.Errors.Add(responseError);
			}

			return !validationFailureOccured;
		}
	}
}
