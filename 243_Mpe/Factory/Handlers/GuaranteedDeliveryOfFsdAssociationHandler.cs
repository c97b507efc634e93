/*
 * Builds the outgoing payload that asks for movement reference numbers to be associated with an
 * Fsd, starting from a queued message-broker item. The item's Key is treated as an LRN and
 * resolved to a declaration identifier. That identifier is used to fetch the declaration, and the
 * declaration's associated MRNs are serialized to JSON in the payload metadata. The declaration
 * service client comes from the injected factory on first use and is reused afterwards. Any
 * failure is logged and rethrown to the caller.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Mpe.Helios.Interfaces;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Helios.Factory.Handlers
{
	public class GuaranteedDeliveryOfFsdAssociationHandler : IGuaranteedMessageDeliveryRequestHandler
	{
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private ICdsDeclarationServiceClient m_CdsDeclarationService;
		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get
			{
				// Fetched once per handler instance; later calls reuse the same client.
				return m_CdsDeclarationService ?? (m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
			}
		}
		public GuaranteedDeliveryOfFsdAssociationHandler(IServiceClientFactory serviceClientFactory)
		{
			m_ServiceClientFactory = serviceClientFactory;
		}
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		public HeliosMessagePayload GetHeliosMessagePayloadFromMessageBrokerQueueData(IHeliosMessageBrokerQueueData heliosMessageBroker)
		{
			Logger.Debug(x => x.Message("Received request to get Helios message payload from Message Broker Queue Data"));
			try
			{
				Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetDeclarationIdentifierFromLrn for LRN matching: [{0}]", heliosMessageBroker.Key));
				var declarationIdentifier = CdsDeclarationServiceClient.GetDeclarationIdentifierFromLrn(heliosMessageBroker.Key);
				// A null identifier stops processing here, so GetDeclaration is never called with
				// null.
				if (declarationIdentifier == null)
				{
					Logger.Error(x => x.Message("Unable to get DeclarationIdentifier for LRN matching: [{0}]", heliosMessageBroker.Key));
					// This exception is caught by the catch below, logged a second time and
					// rethrown unchanged.
					throw new InvalidOperationException("Unable to get DeclarationIdentifier. See error logs");
				}
				Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetDeclaration for LRN matching: [{0}]", heliosMessageBroker.Key));
				var declaration = CdsDeclarationServiceClient.GetDeclaration(declarationIdentifier);
				if (declaration == null)
				{
					Logger.Error(x => x.Message("Unable to get Declaration for LRN matching: [{0}]", heliosMessageBroker.Key));
					throw new InvalidOperationException("Unable to get Declaration. See error logs");
				}
				var associatedMovementReferenceNumbers = declaration.AssociatedMovementReferenceNumbers;
				// A null or empty list is only logged, not rejected. JsonConvert writes null as
				// "null" and an empty list as "[]", and either string goes into the payload.
				if (associatedMovementReferenceNumbers == null || associatedMovementReferenceNumbers.Count == 0)
				{
					Logger.Debug(x => x.Message("No associated Movement Reference Numbers found. This may be down to a 0 count for month in question, going to serialize regardless"));
				}
				Logger.Debug(x => x.Message("Serializing associated Movement Reference Numbers"));
				// Example: associated MRNs A1 and B2 serialize to ["A1","B2"], which is stored
				// under FsdAssociatedMrns.
				var serializedAssociatedMovementReferenceNumbers = JsonConvert.SerializeObject(associatedMovementReferenceNumbers);
				Logger.Debug(x => x.Message("About to create Helios message payload"));
				var payload = new HeliosMessagePayload();
				payload.MessageAction = "AssociateMovementReferenceNumbersToFsd";
				payload.AddMetaDataValue("FsdAssociatedMrns", serializedAssociatedMovementReferenceNumbers);
				payload.AddMetaDataValue("RequestKey", "AssociateMovementReferenceNumbersToFsd");
				// The LRN is read from the fetched declaration, not taken from the queue item's
				// Key, even though the Key was what located the declaration.
				payload.AddMetaDataValue("LocalReferenceNumber", declaration.LocalReferenceNumber);
				payload.CommunicationType = MessageCommunicationType.HttpRequest;
				payload.MessageType = HeliosMessageType.CdsRequest;
				Logger.Debug(x => x.Message("Helios message payload created successfully"));
				return payload;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An an expected error occurred while getting the Helios message payload. See error logs.").Exception(ex));
				// A bare throw keeps the original exception and its stack trace for the caller.
				throw;
			}
		}
	}
}
