/*
 * Holds the NCTS helpers and the Quanebex, UCR, lookup and transaction endpoints of the API
 * service. The NCTS helpers cover several steps: looking up a transit status by LRN or MRN and
 * returning it as XML, validating input XML against a schema, deserialising and mapping a
 * declaration, and creating a movement or declaration. Most of them report failure by appending
 * ErrorResponse entries to the SequoiaApiResponse passed in, and return null or false instead of
 * throwing. The public endpoints resolve a request handler from InjectionContainer and usually
 * stamp it with a UserId taken from the operation context. They then hand over the request's
 * content or key, transaction id and impersonation context id.
 */
#region Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;

using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Mapping;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Api.Services.Requests;
using CYRETIX.Sequoia.Api.Services.Requests.Quanebex;
using CYRETIX.Sequoia.Api.Services.Requests.Export;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using CYRETIX.Sequoia.Service.Contracts.NctsService.ServiceContracts;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.NctsService;
using CYRETIX.Sequoia.Service.Common.Extensions;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Enum;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Validation;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using System.Threading;


#endregion Directives


namespace CYRETIX.Sequoia.Api.Services
{
	public abstract partial class SequoiaApiServiceBase : BaseService, IPolicyRetriever
	{
		#region Methods

		/// <summary>
		/// Picks the lookup key from the XML choice element: for localReferenceNumber it sends the
		/// LRN with a null MRN, otherwise a null LRN with the MRN. Only a not-found fault is
		/// handled here; any other exception reaches the caller.
		/// </summary>
		private SequoiaApiResponse GenerateResponse(INctsServiceClient nctsServiceClient,
			CYRETIX.Sequoia.Api.Common.Domain.nctsTransitStatus deserializedTransitStatusFromXml, SequoiaApiResponse response)
		{
			try
			{
				if (deserializedTransitStatusFromXml.ItemElementName == CYRETIX.Sequoia.Api.Common.Domain.NctsTransitStatusItemChoiceType.localReferenceNumber)
				{
					// If a local reference number is sent in the XML
					// pass it to the nctsServiceClient to get the status for that LRN
					var retrievedNctsTransitStatus = nctsServiceClient.GetNctsTransitStatus(
						deserializedTransitStatusFromXml.LocalReferenceNumber, null);
					// ReturnValue carries only the LRN, MRN and status, serialised as an
					// NctsStatus XML string.
					response.ReturnValue = this.SerializeResponseObjectToXml(retrievedNctsTransitStatus);
					return response;
				}

				// A Movement Reference Number is provided so this logic executes instead
				var retrievedNctsTransitStatusFromMrn = nctsServiceClient.GetNctsTransitStatus(null,
					deserializedTransitStatusFromXml.MovementReferenceNumber);
				response.ReturnValue = this.SerializeResponseObjectToXml(retrievedNctsTransitStatusFromMrn);
				return response;
			}

			catch (FaultException<NctsMovementNotFoundFault>)
			{
				// The not-found fault becomes an error on the response rather than being rethrown,
				// so the caller still receives a response object.
				Logger.Info(x => x.Message("No movement found for LRN/MRN specified in payload]. Throwing Fault exception"));
				var responceMessage = this.ConstructNoMovementFoundResponceMessage(deserializedTransitStatusFromXml);
				// Assigns a new list, so any errors already on the response are replaced rather
				// than appended to.
				response.Errors = new List<ErrorResponse>()
				{
					new ErrorResponse()
					{
						ErrorMessage = "Unable to find movement",
						Errors = new List<string>()
						{ responceMessage},
						ErrorDetails = new List<ErrorDetail>()
						{
							new ErrorDetail()
							{
								// The same built message appears both in Errors and in this
								// detail, which carries a fixed code.
								Code = 234546,
								Message = responceMessage
							}
						}
					}
				};
				return response;
			}
		}

		/// <summary>
		/// Chooses the key by whether the MRN is empty, not by the XML choice element. For example,
		/// an empty MRN and an LRN of ABC1 give "No matching transit movement found for LRN:
		/// [ABC1]".
		/// </summary>
		private string ConstructNoMovementFoundResponceMessage(CYRETIX.Sequoia.Api.Common.Domain.nctsTransitStatus deserializedTransitStatusFromXml)
		{
			var messageBuilder = new StringBuilder();
			messageBuilder.Append("No matching transit movement found for ");
			messageBuilder.Append(string.IsNullOrEmpty(deserializedTransitStatusFromXml.MovementReferenceNumber)
				? string.Format("LRN: [{0}]", deserializedTransitStatusFromXml.LocalReferenceNumber)
				: string.Format("MRN: [{0}]",deserializedTransitStatusFromXml.MovementReferenceNumber));
			return messageBuilder.ToString();
		}

		/// <summary>
		/// Copies the three status fields from the service result into the API NctsStatus type
		/// before handing it to the XML serialisation helper.
		/// </summary>
		private string SerializeResponseObjectToXml(INctsTransitStatus transitStatusToSerialise)
		{
			var serialisationHelper = new XmlSerialization();
			var nctsStatus = new NctsStatus()
			{
				localReferenceNumber = transitStatusToSerialise.LocalReferenceNumber,
				movementReferenceNumber = transitStatusToSerialise.MovementReferenceNumber,
				status = transitStatusToSerialise.TransitStatus
			};

			var result = serialisationHelper.SerializeObjectToXml(nctsStatus);
			return result;
		}

		/// <summary>
		/// Returns true only when the validator reports no schema errors. When errors come back,
		/// all of them are gathered into one ErrorResponse under the schema-validation title, and
		/// the method returns false.
		/// </summary>
		private bool ValidateXmlInput(string xmlInput, 
			string xsdDocumentFileName, SequoiaApiResponse response)
		{
			var validator = InjectionContainer.Resolve<IXmlDocumentValidator>();
			var errors = validator.ValidateXml(xmlInput, xsdDocumentFileName);

			// Despite its name, this local is true when at least one error was returned.
			bool isValid = errors.Count > 0;

			if (isValid)
			{
				var errorResponse = new ErrorResponse(Resources.XmlSchemaValidationFailedTitle);
				foreach (var error in errors)
				{
					errorResponse.AddError(error);
				}
				response.Errors.Add(errorResponse);
			}

			return !isValid;
		}


		/// <summary>
		/// Returns null after recording an error when deserialisation yields null, so callers must
		/// check for null before using the result.
		/// </summary>
		private CYRETIX.Sequoia.Api.Common.Domain.nctsDeclaration GetApiNctsDeclaration(
			string xmlInput, SequoiaApiResponse response)
		{
			var xmlSerialisationHelper = new XmlSerialization();

			var nctsDeclaration =
				xmlSerialisationHelper.DeserializeFromXml<CYRETIX.Sequoia.Api.Common.Domain.nctsDeclaration>(xmlInput);

			if (nctsDeclaration == null)
			{
				this.GenerateSingleErrorResponse(response, "Empty Ncts Declaration",
					"Deserialization of ncts declaration not successful");
				return null;
			}

			return nctsDeclaration;
		}

		/// <summary>
		/// Maps the API declaration to the service domain object using the domain entities provider
		/// and the lookup service.
		/// </summary>
		private INctsDeclaration GetMappedNctsDeclaration(CYRETIX.Sequoia.Api.Common.Domain.nctsDeclaration apiNctsDeclaration, 
			IDomainEntitiesProvider domainEntitiesProvider, SequoiaApiResponse response)
		{
			var lookupService = InjectionContainer.Resolve<ISequoiaEntityLookupService>();
			var mapNctsDeclaration = new MapApiNctsDeclarationToServiceDomainObject(domainEntitiesProvider, lookupService);

			var nctsDeclaration = mapNctsDeclaration.MapToServiceDomainObject(apiNctsDeclaration);

			// Covers both a null declaration and a declaration without a movement. The error is
			// recorded, but the value, possibly null, is still returned for the caller to check.
			if (nctsDeclaration?.NctsMovement == null)
			{
				this.GenerateSingleErrorResponse(response, "Empty Ncts Declaration", "Mapped ncts declaration/movement object is empty");
			}

			return nctsDeclaration;
		}

		/// <summary>
		/// Returns null both when the service reports a duplicate LRN and when it returns nothing.
		/// Each case adds its own error to the response.
		/// </summary>
		private INctsMovement CreateNctsMovement(INctsMovement movement,
			INctsServiceClient serviceClient, SequoiaApiResponse response)
		{
			INctsMovement createdMovement;
			try
			{
				createdMovement = serviceClient.CreateMovement(movement);
			}
			catch (FaultException<DuplicateMovementLrnFault>)
			{
				this.GenerateSingleErrorResponse(response, "Unable to Create NCTS Movement",
					string.Format("An NCTS Movement with LRN: {0} already exists.", movement.LocalReferenceNumber));
				return null;
			}

			if (createdMovement == null)
			{
				this.GenerateSingleErrorResponse(response, "Empty Ncts Movement", "Unable to create ncts movement");
			}

			if (createdMovement != null)
			{
				// The movement type is set on the object returned by the service, after the create
				// call has completed.
				createdMovement.MovementType = NctsMovementType.Declaration;
			}

			return createdMovement;
		}

		/// <summary>
		/// Calls the service up to four times in total, retrying only failures whose message
		/// contains the lower-case text "deadlock". Trace: deadlocks at i = 0, 1 and 2 raise i to
		/// 3, each with a 500 ms pause; a fourth deadlock fails the i &lt; 3 test and is rethrown.
		/// The declaration's NctsMovement must be non-null, because its LRN is read on every
		/// attempt.
		/// </summary>
		private INctsDeclaration CreateDeclaration(INctsDeclaration declaration,
			INctsServiceClient serviceClient, SequoiaApiResponse response)
		{
			INctsDeclaration createdDeclaration = null;
			// The loop has no increment clause; i advances only on a retried deadlock, and the
			// loop exits by break on success or by rethrowing.
			for (var i = 0; i < 4;)
			{
				try
				{
					createdDeclaration = serviceClient.CreateDeclaration(declaration, declaration.NctsMovement.LocalReferenceNumber);
					break;
				}
				catch (Exception e)
				{
					if (e.Message.Contains("deadlock") && i < 3)
					{
						i++;
						Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", i);
						Thread.Sleep(500);
					}
					else
					{
						Logger.Error("Throwing the exception", e);
						// A non-deadlock error, or a deadlock after the last retry, is logged and
						// rethrown with its original stack trace.
						throw;
					}
				}
			}

			// Covers a service call that completed without throwing but returned no declaration.
			if (createdDeclaration == null)
			{
				this.GenerateSingleErrorResponse(response, "Empty Created Ncts Declaration",
					"Unable to create ncts declaration");
			}

			return createdDeclaration;
		}

		/// <summary>
		/// Returns true only when the DisableNCTSPhase4Date client setting exists, parses as a
		/// date, and the current local time is strictly later than it. A missing setting or an
		/// unparseable value yields false.
		/// </summary>
		private bool IsNctsPhase4Disabled()
		{
			var distributedClientSetting = InjectionContainer.Resolve<ISequoiaEntityLookupService>().GetSingleLookup<IDistributedClientSettingLookup>("Key = 'DisableNCTSPhase4Date'");
			
			if (distributedClientSetting == null)
			{ 
				Logger.Debug(x => x.Message("Cannot find DisableNCTSPhase4Date key in DistributedClientSetting"));
				return false; 
			}

			try
			{
				// DateTime.Parse follows the current culture. A malformed value throws
				// FormatException and a null value throws ArgumentNullException; both are caught
				// below.
				var switchDate = DateTime.Parse(distributedClientSetting.Value);
				if (DateTime.Compare(DateTime.Now, switchDate) > 0)
				{ 
					return true; 
				}
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Unable to parse DisableNCTSPhase4Date value.").Exception(e));
			}

			return false;
		}

		/// <summary>
		/// Appends a single-message ErrorResponse to the existing Errors list, so response.Errors
		/// must already be non-null.
		/// </summary>
		private void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string errorMessage)
		{
			var errorResponse = new ErrorResponse(header);
			errorResponse.AddError(errorMessage);
			response.Errors.Add(errorResponse);
		}
		
		#endregion Methods

		#region Methods [Base Child Overrides]
				
		#region Methods [Quanebex]

		/// <summary>
		/// Shows the pattern shared by most endpoints below: resolve the handler, set its UserId
		/// from the operation context via the persistence controller provider, then call
		/// ProcessRequest with content, transaction id and impersonation context id.
		/// </summary>
		public SequoiaApiResponse CreateQuanebexConsignment(CreateRequest createRequest)
		{
			LogCaller();

			var request = InjectionContainer.Resolve<CreatePostArrivalQuanebexRecordRequest>();

			var persistenceControllerProvider =
				InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(createRequest.Content, createRequest.TransactionId,
				createRequest.ImpersonationContextId);
		}

		public SequoiaApiResponse UpdateQuanebexConsignment(UpdateRequest updateRequest)
		{
			LogCaller();

			// Uses the same UpdateQuanebexRecordRequest handler as
			// UpdateQuanebexPreArrivalConsignment.
			var request = InjectionContainer.Resolve<UpdateQuanebexRecordRequest>();

			var persistenceControllerProvider =
				InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(updateRequest.Content, updateRequest.TransactionId,
				updateRequest.ImpersonationContextId);
		}

		public SequoiaApiResponse GetQuanebexConsignment(GetSpecificRecordRequest getRequest)
		{
			LogCaller();

			// No UserId is set here. The record is identified by NaturalKey rather than by XML
			// content.
			var request = InjectionContainer.Resolve<GetQuanebexRecordRequest>();

			return request.ProcessRequest(getRequest.NaturalKey, getRequest.TransactionId,
				getRequest.ImpersonationContextId);
		}

		/// <summary>
		/// Deletes the quanebex consignment.
		/// </summary>
		/// <param name="deleteRequest">The delete request.</param>
		/// <returns>A SequoiaApiResponse object</returns>
		public SequoiaApiResponse DeleteQuanebexConsignment(DeleteRequest deleteRequest)
		{
			LogCaller();
			// Unlike create and update, this endpoint sets no UserId on the handler.
			var request = InjectionContainer.Resolve<DeleteQuanebexRecordRequest>();
			return request.ProcessRequest(deleteRequest.Content, deleteRequest.TransactionId,
				deleteRequest.ImpersonationContextId);
		}

		/// <summary>
		/// Maintains the split quanebex consignment.
		/// </summary>
		/// <param name="splitRequest">An UpdateRequest object containing the xml update content.</param>
		/// <returns>A sequoia api response.</returns>
		public SequoiaApiResponse MaintainQuanebexSplitConsignment(UpdateRequest splitRequest)
		{
			LogCaller();
			// Sets no UserId; the split content goes to the handler as it arrives.
			var request = InjectionContainer.Resolve<MaintainQuanebexSplitRecordRequest>();
			return request.ProcessRequest(splitRequest.Content, splitRequest.TransactionId,
				splitRequest.ImpersonationContextId);
		}


		/// <summary>
		/// Adds the quanebex house consignment.
		/// </summary>
		/// <param name="updateRequest">The update request.</param>
		/// <returns>A SequoiaApiResponse object</returns>
		public SequoiaApiResponse AddQuanebexHouseConsignment(UpdateRequest updateRequest)
		{
			LogCaller();
			// Needs a UserId like the create and update endpoints.
			var request = InjectionContainer.Resolve<AddQuanebexHouseRecordRequest>();

			var persistenceControllerProvider =
				InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(updateRequest.Content, updateRequest.TransactionId,
				updateRequest.ImpersonationContextId);
		}

		public SequoiaApiResponse CreateQuanebexPreArrivalConsignment(CreateRequest createRequest)
		{
			LogCaller();

			// Uses a pre-arrival handler, distinct from the post-arrival handler in
			// CreateQuanebexConsignment.
			var request = InjectionContainer.Resolve<CreatePreArrivalQuanebexRecordRequest>();
			
			var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(createRequest.Content, createRequest.TransactionId,
				createRequest.ImpersonationContextId);
		}

		public SequoiaApiResponse UpdateQuanebexPreArrivalConsignment(UpdateRequest updateRequest)
		{
			LogCaller();

			var request = InjectionContainer.Resolve<UpdateQuanebexRecordRequest>();

			var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(updateRequest.Content, updateRequest.TransactionId,
				updateRequest.ImpersonationContextId);
		}

		public SequoiaApiResponse ReceiveGoodsForQUANEBEXConsignment(UpdateRequest updateRequest)
		{
			// Builds the handler directly with the container and transaction id instead of
			// resolving it, and does not call LogCaller.
			var request = new ReceiveGoodsForQuanebexConsignmentRequest(InjectionContainer, updateRequest.TransactionId);
    
			var persistenceControllerProvider =
				InjectionContainer.Resolve<IPersistenceControllerProvider>();
            
			var userId = GetUserIdFromOperationContext(persistenceControllerProvider);

			// Passes the whole UpdateRequest and the user id, rather than separate content,
			// transaction and impersonation values.
			var response = request.ProcessRequest(updateRequest, userId);

            return response;
		}

        public SequoiaApiResponse GetQUANEBEXWarehouseLocations(GetRecordsRequest getRecordsRequest)
        {
            LogCaller();

            // The handler is constructed directly, and the whole GetRecordsRequest is passed along
            // with the user id.
            var request = new GetQuanebexWarehouseLocationsRequest(InjectionContainer);

            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            var userId = GetUserIdFromOperationContext(persistenceControllerProvider);
            var response = request.GetQuanebexWarehouseLocations(getRecordsRequest, userId);

            return response;
        }

		/// <summary>
		/// Associates the DUCR to MUCR.
		/// </summary>
		/// <param name="associationRequest">The association request.</param>
		/// <returns></returns>
		public SequoiaApiResponse AssociateDucrToMucr(CreateRequest associationRequest)
		{
			LogCaller();

			// Takes a CreateRequest; its XML content is forwarded to AssociationRequest with the
			// caller's UserId.
			var request = InjectionContainer.Resolve<AssociationRequest>();

			var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(associationRequest.Content, associationRequest.TransactionId, associationRequest.ImpersonationContextId);
		}

		/// <summary>
		/// Disassociates the DUCR to MUCR.
		/// </summary>
		/// <param name="disassociationRequest">The disassociation request.</param>
		/// <returns></returns>
		public SequoiaApiResponse DisassociateDucrFromMucr(CreateRequest disassociationRequest)
		{
			LogCaller();

			// Mirrors AssociateDucrToMucr, but uses the DisassociationRequest handler.
			var request = InjectionContainer.Resolve<DisassociationRequest>();

			var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(disassociationRequest.Content, disassociationRequest.TransactionId, disassociationRequest.ImpersonationContextId);
		}

		/// <summary>
		/// Closes the master UCR.
		/// </summary>
		/// <param name="closeMucrRequest">The close mucr request.</param>
		/// <returns></returns>
		public SequoiaApiResponse CloseMucr(CreateRequest closeMucrRequest)
		{
			LogCaller();

			// Follows the same resolve, set-UserId and process pattern, using
			// CloseMasterUcrRequest.
			var request = InjectionContainer.Resolve<CloseMasterUcrRequest>();

			var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
			request.UserId = GetUserIdFromOperationContext(persistenceControllerProvider);

			return request.ProcessRequest(closeMucrRequest.Content, closeMucrRequest.TransactionId, closeMucrRequest.ImpersonationContextId);
		}
		#endregion

		public SequoiaApiResponse Lookup(GetSpecificRecordRequest lookupRequest)
		{
			LogCaller();

			// The lookup handler receives the logger and container directly and sets no UserId.
			var serializer = new GetLookupFromXmlRequest(Logger, InjectionContainer);
			return serializer.GetXmlFromBusinessObject(lookupRequest);
		}
		
		/// <summary>
		/// Begins a Transaction
		/// </summary>
		/// <param name="transactionRequest">Transaction Request</param>
		/// <returns>Transaction Reponse</returns>
		public TransactionResponse BeginTransaction(TransactionRequest transactionRequest)
		{
			LogCaller();

			// Starts as a failure, so both the missing-id path and the exception path return
			// Success false.
			var response = new TransactionResponse { Success = false };

			// A null or empty transaction id is rejected before any persistence controller is
			// requested.
			if (string.IsNullOrEmpty(transactionRequest.TransactionId))
			{
				response.Errors.Add(
						new ErrorResponse(
								"A Unique Transaction Identifier is required to begin a new transaction"));
				return response;
			}

			try
			{
				var persistenceManager =
						InjectionContainer.Resolve<IPersistenceControllerProvider>();

				var persistanceController =
						persistenceManager.GetPersistenceController(transactionRequest.TransactionId);
				// Returns a new response, true only when the controller obtained for this id
				// reports the same TransactionId.
				return new TransactionResponse
				{
					Success = persistanceController.TransactionId == transactionRequest.TransactionId
				};

			}
			catch (Exception ex)
			{
				// The error detail from LogError goes into the error title, with the operation
				// name filled into both resource messages.
				var errorDetail = LogError(Logger, ex);

				GenerateSingleErrorResponse(response,
						String.Format(Resources.ProcessFailedWithCodeMessage, "BeginTransaction", errorDetail),
						String.Format(Resources.ProcessExceptionOccuredMessage, "BeginTransaction"));
			}

			return response;
		}

		#endregion Methods [Base Child Overrides]

	}
}
