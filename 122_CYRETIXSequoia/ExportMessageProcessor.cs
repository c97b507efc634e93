/*
 * Handles export messaging requests from a WCF service contract: associating and disassociating
 * declaration UCRs with MUCRs, closing MUCRs, querying offline export declarations, sending air
 * waybill and house manifest messages, reporting DEP arrivals and reading freight status data.
 * Association, disassociation and closure pick a route on each call. Once a configured switch-over
 * time has passed, a JSON payload is logged through the message log service and posted to an
 * outbound queue with metadata. Before that, an EDI message is built from a messaging badge lookup
 * and sent through the container-resolved EdiMessageSender. OLE queries always use the queue
 * route, after setting a new status on each offline declaration and creating a CDS log tied to the
 * Sequoia log. Remote clients are created lazily and cached on the instance, which lives for one
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Export;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.MessageProviders;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.Mpe.Common.Messages;
using CYRETIX.Sequoia.Mpe.Exports.Contracts;
using CYRETIX.Sequoia.Mpe.Exports.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.DepService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.Mappers.Export;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers;
using Microsoft.Practices.Unity;
using HeliosMessagePayload = CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload;
using MessageQueueWrapper = CYRETIX.Sequoia.Common.Msmq.MessageQueueWrapper<CYRETIX.Sequoia.Common.Domain.Events.HeliosMessagePayload>;
using PublicationMessage = CYRETIX.Sequoia.Server.Client.PublicationService.PublicationMessage;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Exports
{
	/// <summary>
	/// PerCall gives every operation a fresh instance, so the lazily cached service clients below
	/// are created at most once per call and are never shared between calls.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	[ServiceBoundaryErrorHandler]
	public class ExportMessageProcessor : IExportMessageProcessingService
	{
		/// <summary>
		/// One static logger for the class, keyed by the declaring type found through reflection.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Accepts three MUCR forms. The first is "A:" plus three letters or three digits, then
		/// eight digits, for example "A:ABC12345678". The second is "C:" plus three letters, three
		/// letters or digits, and up to 27 letters, digits, hyphens or parentheses. The third is
		/// "GB/" plus 1 to 32 such characters. Every form starts with a letter.
		/// </summary>
		private const string MucrRegex = @"^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\-\(\)]{0,27})|(GB/[A-Z0-9\-\(\)]{1,32}))$";
		/// <summary>
		/// A DUCR for association: a digit, two capital letters, then 1 to 32 letters, digits,
		/// hyphens or parentheses, so 4 to 35 characters in all. For example "1GB-X(1)" matches.
		/// </summary>
		private const string AssociationDucrRegex = @"^[0-9][A-Z][A-Z][\-A-Z0-9\(\)]{1,32}$";
		/// <summary>
		/// Same as the association pattern but also allows '/', so "1GB/X" matches here and not
		/// above. A DUCR always starts with a digit and every MUCR form starts with a letter, so no
		/// value matches both this pattern and MucrRegex.
		/// </summary>
		private const string IleDucrRegex = @"^[0-9][A-Z][A-Z][\-A-Z0-9\(\)/]{1,32}$";

		private readonly IUnityContainer m_UnityContainer;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IMessageProvider m_MessageProvider;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		/// <summary>
		/// The client fields below start null and are filled on first use by the matching property,
		/// so the fields should only be read through those properties.
		/// </summary>
		private IMessageLogServiceClient m_MessageLogServiceClient;
		private ITransportationServiceClient m_TransportationServiceClient;
		private IShipmentServiceClient m_ShipmentServiceClient;
		private IDepServiceClient m_DepServiceClient;
		private ICcsukConfigurationServiceClient m_CcsukConfigurationServiceClient;
		private IPublisherServiceClient m_PublisherServiceClient;
		private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        /// <summary>
        /// Posting queue for the outbound gateway, opened once in the constructor from the
        /// HeliosGatewayOutBound setting and used by each ProcessMessage... method.
        /// </summary>
        private readonly MessageQueueWrapper m_OutboundMessageQueue;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private IUserServiceClient m_UserServiceClient;

		private IMessageLogServiceClient MessageLogServiceClient
		{
			// Created through the factory on first access and reused for the rest of the call.
			get { return m_MessageLogServiceClient ?? (m_MessageLogServiceClient = m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>()); }
		}

		private ITransportationServiceClient TransportationServiceClient
		{
			get { return m_TransportationServiceClient ?? (m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>()); }
		}

		private IShipmentServiceClient ShipmentServiceClient
		{
			get { return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>()); }
		}

		private IDepServiceClient DepServiceClient
		{
			get { return m_DepServiceClient ?? (m_DepServiceClient = m_ServiceClientFactory.GetServiceClient<IDepServiceClient>()); }
		}

		private ICcsukConfigurationServiceClient CcsukConfigurationServiceClient
		{
			get { return m_CcsukConfigurationServiceClient ?? (m_CcsukConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<ICcsukConfigurationServiceClient>()); }
		}

		private IPublisherServiceClient PublisherService
		{
			// Unlike the other clients, this one is constructed directly rather than taken from
			// the service client factory.
			get { return m_PublisherServiceClient ?? (m_PublisherServiceClient = new PublisherServiceClient()); }
		}
		
		private IEntityLinkingServiceClient EntityLinkingServiceClient
		{
			get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
		}

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}
		
		private IUserServiceClient UserServiceClient
		{
			get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
		}

		public ExportMessageProcessor(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, IMessageProvider messageProvider)
		{
			m_UnityContainer = unityContainer;
			m_ServiceClientFactory = serviceClientFactory;
			m_LookupService = lookupService;
			m_MessageProvider = messageProvider;
			// The domain entities provider is resolved from the container once, here, and is
			// passed to every DTO mapper and credential lookup below.
			m_DomainEntitiesProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            // Opening the queue in the constructor means each per-call instance creates its own
            // posting queue wrapper, even for operations that never post.
            m_OutboundMessageQueue = MessageQueueWrapper.CreatePostingQueue(Settings.Default.HeliosGatewayOutBound);
        }

		#region Service Contract Members

		[OperationBehavior(TransactionScopeRequired = false)]
		public SendAssociationResponse SendAssociation(SendAssociationRequest request)
		{
			// Validation order matters: a missing DUCR is reported before a missing MUCR, and both
			// before any pattern check or configuration lookup.
			var associationInformation = ExportAssociationDtoMapper.ToDomain(request.AssociationInformation, m_DomainEntitiesProvider);

			if (string.IsNullOrEmpty(associationInformation.DeclarationUcr))
			{
				throw new FaultException<DucrNotSpecifiedFault>(new DucrNotSpecifiedFault(), new FaultReason("Cannot associate without a DUCR"));
			}

			if (string.IsNullOrEmpty(associationInformation.Mucr))
			{
				throw new FaultException<MucrNotSpecifiedFault>(new MucrNotSpecifiedFault(), new FaultReason("Cannot associate without a MUCR"));
			}

			if (!RegexLibrary.TestValid(MucrRegex, associationInformation.Mucr))
			{
				throw new FaultException<InvalidMucrSpecifiedFault>(new InvalidMucrSpecifiedFault(), new FaultReason("Cannot send association message, invalid MUCR"));
			}

			// The queue route accepts a DUCR matching any of the three patterns, including a MUCR
			// used as the declaration reference. The EDI route below accepts only the association
			// DUCR pattern, so "1GB/X" passes here but fails there.
			if (IsPhase1IleMessagingEnabled())
			{
				if (!RegexLibrary.TestValid(AssociationDucrRegex, associationInformation.DeclarationUcr) &&
					!RegexLibrary.TestValid(MucrRegex, associationInformation.DeclarationUcr) &&
					!RegexLibrary.TestValid(IleDucrRegex, associationInformation.DeclarationUcr))
				{
					throw new FaultException<InvalidDucrSpecifiedFault>(new InvalidDucrSpecifiedFault(), new FaultReason("Cannot send association message, invalid DUCR"));
				}

				var heliosExportAssociationMessage = CreateHeliosMessagePayload(associationInformation.DeclarationUcr, associationInformation.DeclarationUcrPart, associationInformation.Mucr);

				// A missing credential yields a null user id, which is only stored on the log
				// entry and does not stop the send.
				var userId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId;
				// If the log cannot be created the id is null, and the queued payload then carries
				// no MessageId metadata, but the message is still sent.
				var messageId = CreateMessageLog(heliosExportAssociationMessage, "association", userId);
				ProcessMessageViaHelios(heliosExportAssociationMessage, messageId, "SendExportAssociation", "SendExportAssociation");

				return new SendAssociationResponse();
			}

			if (!RegexLibrary.TestValid(AssociationDucrRegex, associationInformation.DeclarationUcr))
			{
				throw new FaultException<InvalidDucrSpecifiedFault>(new InvalidDucrSpecifiedFault(), new FaultReason("Cannot send association message, invalid DUCR"));
			}

			// The EDI route resolves credentials through CredentialResolver, whereas the queue
			// route uses the GetCredential extension in GetCredentialFromOperationContext.
			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
			var badgeDetails = GetMessagingBadgeLookup("AssociationMessaging");
			// The sender address is the badge role followed by its location. "EAC" is the EDI
			// subtype shared by association and disassociation; closure uses "CST".
			var messageSendOptions = MakeSendOptions("EAC", badgeDetails.Role + badgeDetails.Location, badgeDetails.Gateway);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();

			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, associationInformation, credentials);

			return new SendAssociationResponse();
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public SendDisassociationResponse SendDisassociation(SendDisassociationRequest request)
		{
			// Only the DUCR is required for a disassociation. The MUCR in the request is neither
			// checked nor sent on the queue route.
			var associationInformation = ExportAssociationDtoMapper.ToDomain(request.DisassociationInformation, m_DomainEntitiesProvider);

			if (string.IsNullOrEmpty(associationInformation.DeclarationUcr))
			{
				throw new FaultException<DucrNotSpecifiedFault>(new DucrNotSpecifiedFault(), new FaultReason("Cannot disassociate without a DUCR"));
			}

			if (IsPhase1IleMessagingEnabled())
			{
				// Unlike association, the queue route here accepts an association DUCR or a MUCR,
				// but not the ILE DUCR pattern that allows '/'.
				if (!RegexLibrary.TestValid(AssociationDucrRegex, associationInformation.DeclarationUcr) &&
					!RegexLibrary.TestValid(MucrRegex, associationInformation.DeclarationUcr))
				{
					throw new FaultException<InvalidDucrSpecifiedFault>(new InvalidDucrSpecifiedFault(), new FaultReason("Cannot send disassociation message, invalid DUCR"));
				}

				// The MUCR is passed as null so the payload carries only the UCR and its part.
				var heliosDisassociationMessage = CreateHeliosMessagePayload(associationInformation.DeclarationUcr, associationInformation.DeclarationUcrPart, null);

				var userId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId;
				var messageId = CreateMessageLog(heliosDisassociationMessage, "disassociation", userId);
				ProcessMessageViaHelios(heliosDisassociationMessage, messageId, "SendExportDisassociation", "SendExportDisassociation");

				return new SendDisassociationResponse();
			}

			if (!RegexLibrary.TestValid(AssociationDucrRegex, associationInformation.DeclarationUcr))
			{
				throw new FaultException<InvalidDucrSpecifiedFault>(new InvalidDucrSpecifiedFault(), new FaultReason("Cannot send disassociation message, invalid DUCR"));
			}

			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
			var badgeDetails = GetMessagingBadgeLookup("AssociationMessaging");
			var messageSendOptions = MakeSendOptions("EAC", badgeDetails.Role + badgeDetails.Location, badgeDetails.Gateway);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();

			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, associationInformation, credentials);

			return new SendDisassociationResponse();
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public SendMucrClosureResponse SendMucrClosure(SendMucrClosureRequest request)
		{
			// Closure needs only the MUCR. It is validated before the route is chosen, so both
			// routes reject the same bad values.
			var associationInformation = ExportAssociationDtoMapper.ToDomain(request.MucrClosureInformation, m_DomainEntitiesProvider);

			if (string.IsNullOrEmpty(associationInformation.Mucr))
			{
				throw new FaultException<MucrNotSpecifiedFault>(new MucrNotSpecifiedFault(), new FaultReason("Cannot close without a MUCR"));
			}

			if (!RegexLibrary.TestValid(MucrRegex, associationInformation.Mucr))
			{
				throw new FaultException<InvalidMucrSpecifiedFault>(new InvalidMucrSpecifiedFault(), new FaultReason("Cannot send closure message, invalid MUCR"));
			}

			if (IsPhase1IleMessagingEnabled())
			{
				// The payload carries only the MUCR, with the UCR and part left null.
				var heliosCloseMucrMessage = CreateHeliosMessagePayload(null, null, associationInformation.Mucr);

				var userId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId;
				var messageId = CreateMessageLog(heliosCloseMucrMessage, "closemucr", userId);
				ProcessMessageViaHelios(heliosCloseMucrMessage, messageId, "SendExportMucrClosure", "SendExportMucrClosure");

				return new SendMucrClosureResponse();
			}
	
			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
			var badgeDetails = GetMessagingBadgeLookup("AssociationMessaging");
			var messageSendOptions = MakeSendOptions("CST", badgeDetails.Role + badgeDetails.Location, badgeDetails.Gateway);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();

			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, associationInformation, credentials);

			return new SendMucrClosureResponse();
		}

		/// <summary>
		/// Builds the JSON body for the three association-style queue messages. Each caller leaves
		/// out the fields that do not apply by passing null, and the target system is always
		/// "Live".
		/// </summary>
		private string CreateHeliosMessagePayload(string ucr, string part, string mucr)
		{
			var message = new ExportAssociationMessage
			{
				Ucr = ucr,
				UcrPart = part,
				Mucr = mucr,
				TargetCspSystem = "Live"
			};

			return JsonConvert.SerializeObject(message);
		}

		/// <summary>
		/// Decides the route for association, disassociation and closure. The lookup value is
		/// parsed as a date and time using the current culture, and the result is true only when
		/// the local time is strictly later. An equal time gives a Compare result of 0 and so
		/// returns false.
		/// </summary>
		private bool IsPhase1IleMessagingEnabled()
		{
			var lookupSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnablePhase1ILEMessaging'");

			// A missing lookup row or an empty value falls back to the EDI route with a warning
			// rather than failing the request.
			if (string.IsNullOrEmpty(lookupSetting?.Value))
			{
				Logger.Warn(x => x.Message("Unable to determine value of EnablePhase1ILEMessaging. Processing request via the Orchestration engine. This should be investigated"));
				return false;
			}

			try
			{
				var Par1Date = DateTime.Parse(lookupSetting.Value);

				if (DateTime.Compare(DateTime.Now, Par1Date) > 0)
				{
					return true;
				}
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Unable to parse EnablePhase1ILEMessaging value.").Exception(e));
			}

			return false;
		}

		/// <summary>
		/// Wraps a payload as a send of type CspExport and posts it to the outbound queue.
		/// RequestKey is always set and MessageId only when a log id exists. The other two
		/// ProcessMessage... variants follow the same shape with extra metadata.
		/// </summary>
		private void ProcessMessageViaHelios(string messagePayload, int? messageLogId, string messageAction, string requestKey)
		{
			var heliosPayload = new HeliosMessagePayload
			{
				CommunicationType = MessageCommunicationType.Send,
				MessageType = HeliosMessageType.CspExport,
				MessageAction = messageAction,
				MessageContent = messagePayload
			};

			heliosPayload.AddMetaDataValue("RequestKey", requestKey);

			if (messageLogId.HasValue)
			{
				heliosPayload.AddMetaDataValue("MessageId", messageLogId.Value.ToString());
			}

			Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
			m_OutboundMessageQueue.Send(heliosPayload);
		}

		/// <summary>
		/// Batch variant: adds OleQueryBatch metadata, a JSON map from each UCR to its CDS log id,
		/// in place of the single UCR and CdsMessageLogId that the single-query variant sends.
		/// </summary>
		private void ProcessMessageWithUcrViaHeliosForBatchQueries(string messagePayload, int? messageLogId, string messageAction, string requestKey, string cdsMessageLogIdBatchPayload)
		{
			var heliosPayload = new HeliosMessagePayload
			{
				CommunicationType = MessageCommunicationType.Send,
				MessageType = HeliosMessageType.CspExport,
				MessageAction = messageAction,
				MessageContent = messagePayload
			};

			heliosPayload.AddMetaDataValue("RequestKey", requestKey);

			if (messageLogId.HasValue)
			{
				heliosPayload.AddMetaDataValue("MessageId", messageLogId.Value.ToString());
			}

			//We don't know the UCR of the individual message at this point we just have a batch of uniqueconsignmentreferences
			//so pass them through to the orchestration service which will handle the multiple matching to shipments
			if (!string.IsNullOrEmpty(cdsMessageLogIdBatchPayload))
			{
				// Skipped for a null or empty string. SendOleQueryBatch always passes the
				// serialized dictionary, which is never empty because the batch holds at least one
				// UCR.
				heliosPayload.AddMetaDataValue("OleQueryBatch", cdsMessageLogIdBatchPayload);
			}

			Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
			m_OutboundMessageQueue.Send(heliosPayload);
		}

		/// <summary>
		/// Single-query variant: always sets CdsMessageLogId, and adds the UCR under the key
		/// "UniqueConsignmentRefererence" only when one is given.
		/// </summary>
		private void ProcessMessageWithUcrViaHelios(string messagePayload, int? messageLogId, string messageAction, string requestKey, string uniqueConsignmentReference, Guid cdsMessageLogId)
		{
			var heliosPayload = new HeliosMessagePayload
			{
				CommunicationType = MessageCommunicationType.Send,
				MessageType = HeliosMessageType.CspExport,
				MessageAction = messageAction,
				MessageContent = messagePayload
			};

			heliosPayload.AddMetaDataValue("RequestKey", requestKey);
			heliosPayload.AddMetaDataValue("CdsMessageLogId", cdsMessageLogId.ToString());

			if (messageLogId.HasValue)
			{
				heliosPayload.AddMetaDataValue("MessageId", messageLogId.Value.ToString());
			}

			//if the unique consignment reference is specified, we can chase during submission if the cds declaration has to be marked as submitting first
			if (!string.IsNullOrEmpty(uniqueConsignmentReference))
			{
				heliosPayload.AddMetaDataValue("UniqueConsignmentRefererence", uniqueConsignmentReference);
			}

			Logger.Debug(x => x.Message("About to send message to Helios gateway for message payload: {0}{1}", Environment.NewLine, messagePayload));
			m_OutboundMessageQueue.Send(heliosPayload);
		}

	    /// <summary>
	    /// Records the outbound message in the message log service and returns its id, or null when
	    /// the service returns no id or throws. The failure is only logged, so callers carry on and
	    /// send without a log id.
	    /// </summary>
	    private int? CreateMessageLog(string messagePayload, string messageType, Guid? userId)
	    {
            Logger.Debug(x => x.Message("Invoking Message Log Service to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));

            try
            {
                // One timestamp is used for the created, sent and modified times, so all three
                // match on a new entry.
                var now = DateTime.Now;
                var createMessageLogResponse = MessageLogServiceClient.CreateMessageLog(new CreateMessageLogRequest
                {
                    MessageLog = new CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto.MessageLogDto
                    {
                        CreatedOn = now,
                        Gateway = "Helios",
                        Message = messagePayload,
                        ProcessUri = $"helios\\ile\\send\\{messageType}",
                        MessageType = messageType,
                        Direction = "OUT",
                        SentOn = now,
                        State = "Transmitting",
                        UserId = userId,
                        ModifiedOn = now
                    }
                });

                // Null-conditional access covers both a null response and a response without a
                // log.
                var messageId = createMessageLogResponse?.MessageLog?.MessageId;

                if (messageId.HasValue)
                {
                    Logger.Debug(x => x.Message("Created message log successfully with MessageID: [{0}]", messageId.Value));
                    return createMessageLogResponse?.MessageLog?.MessageId;
                }

                Logger.Warn(x => x.Message("Failed to created message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload).Exception(e));
            }

            return null;
        }

		[OperationBehavior(TransactionScopeRequired = true)]
		public SendFwbMessageResponse SendFwbMessage(SendFwbMessageRequest request)
		{
			// FWB sends always take the EDI route, with no switch-over check.
			var airWaybillHeader = AirWaybillHeaderDtoMapper.ToDomain(request.AirWaybillHeader, m_DomainEntitiesProvider);
			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
			// The badge is stored on the header itself, and its gateway, role and location then
			// feed the message type and the sender address below.
			airWaybillHeader.SenderBadgeDetails = GetMessagingBadgeLookup("FWBMessaging");

			var messageType = new EdiMessageTypeInformation("CIMFWB", null, airWaybillHeader.SenderBadgeDetails.Gateway);
			// The recipient address is the first carrier in the waybill routing.
			var sendInformation = new EdiMessageSendInformation(new EdiMessagePartyInformation(CodeType.CimSenderAddress, airWaybillHeader.SenderBadgeDetails.Role + airWaybillHeader.SenderBadgeDetails.Location), new EdiMessagePartyInformation(CodeType.CimRecipientAddress, airWaybillHeader.Routing.FirstCarrier), MessageSender.SendAction.Transmit);
			var messageSendOptions = new EdiMessageSendOptions(messageType, sendInformation);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();

			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, airWaybillHeader, credentials);

			return new SendFwbMessageResponse();
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public SendFhlMessageResponse SendFhlMessage(SendFhlMessageRequest request)
		{
			var fhlManifest = FhlManifestDtoMapper.ToDomain(request.FhlManifest, m_DomainEntitiesProvider);
			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);

			// The recipient carrier is found by matching the master waybill's airline prefix
			// against the air carrier lookup. Its Code becomes the CIM recipient address below.
			var airCarrierLookup = m_LookupService.GetSingleLookup<IAirCarrierLookup>("AirWaybillPrefix = '{0}'", fhlManifest.MasterAirWaybillConsignmentData.AirlinePrefix);

			var badgeDetails = GetMessagingBadgeLookup("FHLMessaging");
			// Unlike FWB, the FHL message type carries the subtype "DTL".
			var messageType = new EdiMessageTypeInformation("CIMFHL", "DTL", badgeDetails.Gateway);
			var sendInformation = new EdiMessageSendInformation(new EdiMessagePartyInformation(CodeType.CimSenderAddress, badgeDetails.Role + badgeDetails.Location), new EdiMessagePartyInformation(CodeType.CimRecipientAddress, airCarrierLookup.Code), MessageSender.SendAction.Transmit);
			var messageSendOptions = new EdiMessageSendOptions(messageType, sendInformation);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();
			
			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, fhlManifest, credentials);

			return new SendFhlMessageResponse();
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public ProcessFreightStatusUpdateResponse ProcessFreightStatusUpdate(ProcessFreightStatusUpdateRequest request)
		{
			// All freight status update handling is delegated to a separate implementation that is
			// built for each call from the same factory and provider.
			var fsuFacade = new ProcessFreightStatusUpdateImpl(m_ServiceClientFactory, m_DomainEntitiesProvider);
			return fsuFacade.ProcessFreightStatusUpdate(request);
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public ProcessCimFmaMessageResponse ProcessCimFmaMessage(ProcessCimFmaMessageRequest request)
		{
			var response = new ProcessCimFmaMessageResponse();

			// Follows a link from the incoming log entry to the log of the message it answers,
			// then updates the status of the entity that message was sent for. Each missing link
			// ends the call with an empty response instead of a fault.
			var messageQueryIdentifier = EntityIdentifierDtoMapper.ToDomain(request.MessageLogIdentifier, m_DomainEntitiesProvider);
			var messageLog = MessageLogServiceClient.GetMessage(messageQueryIdentifier);

			if (string.IsNullOrEmpty(messageLog.OriginalMessageId))
			{
				Logger.Debug(x => x.Message("Unable to find original message id from message with ID: [{0}]", messageLog.MessageId));
				return response;
			}

			// OriginalMessageId is a string key, looked up with GetMessageByMessageId rather than
			// by entity identifier.
			var originalMessageLog = MessageLogServiceClient.GetMessageByMessageId(messageLog.OriginalMessageId);

			if (originalMessageLog == null)
			{
				Logger.Debug(x => x.Message("Unable to find original message with MessageId: [{0}], unable to process CimFma message", messageLog.MessageId));
				return response;
			}

			UpdateFwbFhlStatus(originalMessageLog);

			return response;
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public SendDepArrivalResponse SendDepArrival(SendDepArrivalRequest request)
		{
			var depHeaderIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DepHeaderIdentifier, m_DomainEntitiesProvider);
			var depHeader = DepServiceClient.GetDepHeader(depHeaderIdentifier);
			// The badge's UN location supplies the IATA port code that starts the sender address,
			// for example port code plus badge role.
			var unLocationLookup = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", depHeader.Badge.UnLocationId);

			var credentials = new CredentialResolver().GetCredentialFromOperationContext(OperationContext.Current, m_DomainEntitiesProvider);
			// The message uses the badge's default gateway, not a messaging badge lookup, and the
			// receiver is always "CHFEXP".
			var messageType = new EdiMessageTypeInformation("UKCINV", "EAL", depHeader.Badge.DefaultGateway);
			var senderInformation = new EdiMessagePartyInformation(CodeType.C272, unLocationLookup.IataPortCode + depHeader.Badge.Role);
			var receiverInformation = new EdiMessagePartyInformation(CodeType.C058, "CHFEXP");
			var sendInformation = new EdiMessageSendInformation(senderInformation, receiverInformation, MessageSender.SendAction.Transmit);
			var messageSendOptions = new EdiMessageSendOptions(messageType, sendInformation);
			var messageSender = m_UnityContainer.Resolve<MessageSender>();
			m_UnityContainer.Resolve<EdiMessageSender>().CreateAndSend(messageSendOptions, messageSender, depHeader, credentials);
			// Uses the backing field directly, which the DepServiceClient read above has already
			// filled. That read must stay before this line. The status changes only after
			// CreateAndSend returns, so a send that throws leaves the status unchanged.
			m_DepServiceClient.UpdateDepStatus(depHeaderIdentifier, DepStatus.ArrivalReported);

			// Runs last, after the status update, and does nothing when the DEP has no
			// declaration.
			PublishJobUpdateMessage(depHeader);

			return new SendDepArrivalResponse();
		}

		/// <summary>
		/// Tells subscribers that a job's links changed. It publishes only when the DEP has a
		/// declaration and that declaration is linked to a job, and skips quietly otherwise.
		/// </summary>
		private void PublishJobUpdateMessage(IDepHeader depHeader)
		{
			if (!depHeader.DeclarationId.HasValue)
			{
				return;
			}

			var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(depHeader.DeclarationId.Value);
			var jobIdentifier = EntityLinkingServiceClient.GetJobHeaderIdentifierLinkedToDeclaration(declarationIdentifier);

			if (jobIdentifier == null)
			{
				Logger.Debug($"No job linked to declaration with ID matching: [{depHeader.DeclarationId.Value}] found. No need to publish JobLinksUpdate message");
				return;
			}

			Logger.Debug(x => x.Message($"About to publish job links update message for JobID: [{jobIdentifier.Id}]"));
			PublishPubSubMessage(jobIdentifier, "jobLinksUpdate");
		}

		private void PublishPubSubMessage(IEntityIdentifier jobIdentifier, string eventName)
		{
			// Subscribers receive the job identifier in binary-serialized form rather than as
			// JSON.
			var serializedPayload = jobIdentifier.BinarySerializeObject();
			PublishMessage(serializedPayload, eventName);
		}

		/// <summary>
		/// Publishes the message.
		/// </summary>
		/// <param name="serializedPayload">The payload.</param>
		/// <param name="eventName">Operation to be performed by the Subscribers.</param>
		/// <remarks>This is a blocking call.</remarks>
		private void PublishMessage(byte[] serializedPayload, string eventName)
		{
			// Every publication from this class names "MpeService" as sender and goes to
			// "multicast".
			var message = new PublicationMessage
			{
				Sender = "MpeService",
				EventOperation = eventName,
				Recepient = "multicast",
				Content = serializedPayload
			};

			PublisherService.PublishMessageSync(message);
		}

		[OperationBehavior(TransactionScopeRequired = false)]
		public GetFreightStatusUpdateDetailsResponse GetFreightStatusUpdateDetails(GetFreightStatusUpdateDetailsRequest request)
		{
			// Parses each raw message, picks a translator for it, fills a new detail entity and
			// maps it to a DTO. Output order matches input order, and an empty input list gives an
			// empty list.
			var dtoList = new List<Sequoia.Service.Contracts.TransportationService.Dto.FreightStatusUpdateDetailDto>();
			var fsuMessages = request.Messages;

			Logger.Debug(t => t.Message("Processing {0} Freight status update messages", fsuMessages.Count));
			var factory = new MessageFacadeFactory();
			foreach (var message in fsuMessages)
			{
				var fsuMessage = m_MessageProvider.CreateMessageFromContent(message);
				var detailEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IFreightStatusUpdateDetail>();
				// The factory chooses the translator from the parsed message, and the same message
				// must then be assigned to it before Translate is called.
				var translator = factory.Get(fsuMessage);
				translator.Message = fsuMessage;
				// "CCSUK" is passed to Translate with a fresh entity for each message, so no state
				// carries over between messages.
				translator.Translate("CCSUK", detailEntity);

				var dto = FreightStatusUpdateDetailDtoMapper.ToDto(detailEntity);
				dtoList.Add(dto);
			}

			Logger.Debug(t => t.Message("Returning {0} Freight status update messages", fsuMessages.Count));

			return new GetFreightStatusUpdateDetailsResponse
			{
				FreightStatusUpdateDetails = dtoList,
			};
		}
    
        [OperationBehavior(TransactionScopeRequired = true)]
		public GetIsAirlineExportFallbackEnabledResponse GetIsAirlineExportFallbackEnabled(GetIsAirlineExportFallbackEnabledRequest request)
		{
			Logger.Debug(x => x.Message("Calling Ccsuk Configuration method to get the IsAirlineExportFallback flag"));
			// Both flag operations simply pass through to the configuration service and add only
			// debug logging.
			return new GetIsAirlineExportFallbackEnabledResponse()
			{
				IsAirlineExportFallbackEnabled = CcsukConfigurationServiceClient.GetIsAirlineExportFallbackEnabled()
			};
		}
		[OperationBehavior(TransactionScopeRequired = true)]
		public SetIsAirlineExportFallbackEnabledResponse SetIsAirlineExportFallbackEnabled(SetIsAirlineExportFallbackEnabledRequest request)
		{
			Logger.Debug(x => x.Message("Calling Ccsuk Configuration method to update the IsAirlineExportFallback flag"));
			CcsukConfigurationServiceClient.SetIsAirlineExportFallbackEnabled(request.IsAirlineExportFallbackEnabled);
			Logger.Debug(x => x.Message(" The IsAirlineExportFallback flag has been successfully updated"));
			return new SetIsAirlineExportFallbackEnabledResponse();
		}

		#endregion

	    [OperationBehavior(TransactionScopeRequired = false)]
		public SendCdsOleDeclarationResponse SendOleQuery(SendCdsOleDeclarationRequest request)
        {
			// The single OLE query always uses the queue route. It fails with
			// InvalidOperationException rather than a typed fault when the UCR is empty or its
			// declaration is missing.
			if (string.IsNullOrEmpty(request.UniqueConsignmentReference))
			{
				throw new InvalidOperationException("UniqueConsignmentReference is empty");
			}

            Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetCdsOfflineExportDeclaration: [{0}]", request.UniqueConsignmentReference));
            var offlineExportDeclaration = CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(request.UniqueConsignmentReference);

            if (offlineExportDeclaration == null)
            {
                throw new InvalidOperationException("CDS Offline Export Declaration was not found");
            }

            Logger.Debug(x => x.Message("Building up ExportOleMessage for Offline Export declaration: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));

            var message = new ExportOleMessage
            {
                TargetCspSystem = "Live"
            };

            // The stored declaration's UCR, not the request value, is classified. An ILE-pattern
            // DUCR goes in Ducr, a MUCR in Mucr, and anything else is rejected before any state
            // changes.
            if (RegexLibrary.TestValid(IleDucrRegex, offlineExportDeclaration.UniqueConsignmentReference))
            {
                message.Ducr = offlineExportDeclaration.UniqueConsignmentReference;
            }
            else if (RegexLibrary.TestValid(MucrRegex, offlineExportDeclaration.UniqueConsignmentReference))
            {
                message.Mucr = offlineExportDeclaration.UniqueConsignmentReference;
            }
            else
            {
                throw new InvalidOperationException("Cannot send message, invalid UCR provided");
            }

            Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to update status to Submitting for Offline Export declaration: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));

			// Sets a fixed status id and saves it before the message is logged or queued. A
			// failure in the steps below, such as a missing user id, leaves the saved status in
			// place.
			offlineExportDeclaration.DeclarationStatus.Id = Guid.Parse("180727DF-221C-4AC2-8F46-A8A5009ABBD6");
			CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);

            var heliosExportOleMessage = Newtonsoft.Json.JsonConvert.SerializeObject(message);
            var userId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId;
            // The message type string is also used in the log's process URI.
            var messageId = CreateMessageLog(heliosExportOleMessage, "Query OLE", userId);

            // Throws when no user id was found, after the status save and the Sequoia log above
            // have already happened. The returned id goes on the queued message as
            // CdsMessageLogId.
            var cdsMessageLogId = CreateCdsExportMessageLog(heliosExportOleMessage, messageId, message, userId); // this will tie up the Sequoia and CDS logs
            
            Logger.Debug(x => x.Message("About to invoke ProcessMessageWithUcrViaHelios for Offline Export declaration: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));
            ProcessMessageWithUcrViaHelios(heliosExportOleMessage, messageId, "SendOleQuery", "SendOleQuery", offlineExportDeclaration.UniqueConsignmentReference, cdsMessageLogId.Id);

            return new SendCdsOleDeclarationResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public SendOleQueryBatchResponse SendOleQueryBatch(SendOleQueryBatchRequest request)
        {
            // Fails only when the list is null or empty. Individual bad entries are skipped below
            // with a warning.
            if (request.UniqueConsignmentReferences == null || !request.UniqueConsignmentReferences.Any())
            {
                throw new InvalidOperationException("Cannot send message, no UniqueConsignmentReferences in payload");
            }
            
            var message = new ExportOleBatch
            {
                TargetCspSystem = "Live"
            };
            
            Logger.Debug(x => x.Message("Processing UniqueConsignmentReferences in query batch"));

            foreach (var uniqueConsignmentReference in request.UniqueConsignmentReferences)
            {
                // Blank, unknown and unclassifiable UCRs are skipped. For example, ["", "1GB-1",
                // "BAD"] puts only "1GB-1" in the batch, assuming a declaration exists for it.
                if (string.IsNullOrWhiteSpace(uniqueConsignmentReference))
                {
                    Logger.Warn(x => x.Message("UniqueConsignmentReference is empty"));
                    continue;
                }

                Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to GetCdsOfflineExportDeclaration: [{0}]", uniqueConsignmentReference));
                var offlineExportDeclaration = CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(uniqueConsignmentReference);

                if (offlineExportDeclaration == null)
                {
                    Logger.Warn(x => x.Message("CDS Offline Export Declaration was not found"));
                    continue;
                }
                
                Logger.Debug(x => x.Message("Building up ExportOleMessage for Offline Export declaration: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));

                if (RegexLibrary.TestValid(IleDucrRegex, offlineExportDeclaration.UniqueConsignmentReference))
                {
                    message.Ducrs.Add(offlineExportDeclaration.UniqueConsignmentReference);
                }
                else if (RegexLibrary.TestValid(MucrRegex, offlineExportDeclaration.UniqueConsignmentReference))
                {
                    message.Mucrs.Add(offlineExportDeclaration.UniqueConsignmentReference);
                }
                else
                {
                    Logger.Warn(x => x.Message("Invalid UCR provided: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));
                    continue;
                }

                Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to update status to Submitting for Offline Export declaration: [{0}]", offlineExportDeclaration.UniqueConsignmentReference));
                // The status is saved only for entries that were added to the batch, so when the
                // check after the loop throws, no declaration has been saved.
                offlineExportDeclaration.DeclarationStatus.Id = Guid.Parse("180727DF-221C-4AC2-8F46-A8A5009ABBD6");
                CdsDeclarationServiceClient.SaveOfflineExportDeclaration(offlineExportDeclaration);
            }

            if (!message.Ducrs.Any() && !message.Mucrs.Any())
            {
                throw new InvalidOperationException("Cannot send message, no UniqueConsignmentReferences in payload");
            }

            var heliosExportOleMessage = Newtonsoft.Json.JsonConvert.SerializeObject(message);
            var userId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId;
            // One Sequoia log covers the whole batch, while one CDS log per UCR is created below.
            var messageId = CreateMessageLog(heliosExportOleMessage, "Query OLE Batch", userId);
            
            Dictionary<string, Guid> MessageLogIdDictionary = new Dictionary<string, Guid>();

            // DUCRs come first, then MUCRs. A UCR listed twice in the request gets two CDS logs,
            // but the dictionary keeps only the id from the later one.
            foreach (var uniqueConsignmentReference in message.Ducrs.Concat(message.Mucrs))
            {
                var cdsMessageLogId = CreateCdsExportOleBatchMessageLog(heliosExportOleMessage, messageId, uniqueConsignmentReference, userId); // this will tie up the Sequoia and CDS logs
                MessageLogIdDictionary[uniqueConsignmentReference] = cdsMessageLogId.Id;
            }
            // Indented JSON of UCR to CDS log id, sent as OleQueryBatch metadata. The CDS log for
            // each UCR is created before the message is queued.
            string flattenedMessageLogIds = JsonConvert.SerializeObject(MessageLogIdDictionary, Formatting.Indented); ;
            Logger.Debug(x => x.Message("About to invoke ProcessMessageWithUcrViaHeliosForBatchQueries for Offline Export declarations"));
            ProcessMessageWithUcrViaHeliosForBatchQueries(heliosExportOleMessage, messageId, "SendOleQueryBatch", "SendOleQueryBatch", flattenedMessageLogIds);

            return new SendOleQueryBatchResponse();
        }

        /// <summary>
        /// Creates the CDS log for one UCR of a batch, tied to the shared Sequoia log. A missing
        /// user id throws, and a missing Sequoia id is stored as 0.
        /// </summary>
        private IEntityIdentifier CreateCdsExportOleBatchMessageLog(string messagePayload, int? messageId, string uniqueConsignmentReference, Guid? userId)
        {
            if (!userId.HasValue)
            {
                throw new InvalidOperationException("UserID was not found in message headers");
            }

            Logger.Debug(x => x.Message("Invoking user service client to get user infomation by UserID: [{0}]", userId));
            // The user's full name is looked up on every call, once for each UCR in the batch.
            var userDetails = UserServiceClient.GetUserInformationById(userId.Value);

            Logger.Debug(x => x.Message("Invoking CDS Declaration service to create offline export batch message with message content: [{0}]", messagePayload));

            return CdsDeclarationServiceClient.CreateOfflineExportMessage(new CreateOfflineExportMessageArgs
            {
                MessageContent = messagePayload,
                MessageType = "Batch query submitted",
                MessageTime = DateTime.Now,
                SequoiaMessageId = messageId ?? 0,
                Username = userDetails.FullName,
                UniqueConsignmentReference = uniqueConsignmentReference
            });
        }

        /// <summary>
        /// Creates the CDS log for a single query. The UCR is the DUCR when set and otherwise the
        /// MUCR, matching how SendOleQuery filled the message.
        /// </summary>
        private IEntityIdentifier CreateCdsExportMessageLog(string messagePayload, int? messageId, ExportOleMessage message, Guid? userId)
        {
            if (!userId.HasValue)
            {
                throw new InvalidOperationException("UserID was not found in message headers");
            }

            Logger.Debug(x => x.Message("Invoking user service client to get user infomation by UserID: [{0}]", userId));
            var userDetails = UserServiceClient.GetUserInformationById(userId.Value);

            Logger.Debug(x => x.Message("Invoking CDS Declaration service to create offline export message with message content: [{0}]", messagePayload));

            return CdsDeclarationServiceClient.CreateOfflineExportMessage(new CreateOfflineExportMessageArgs
            {
                MessageContent = messagePayload,
                MessageType = "Query submitted",
                MessageTime = DateTime.Now,
                SequoiaMessageId = messageId ?? 0,
                UniqueConsignmentReference = message.Ducr ?? message.Mucr,
                Username = userDetails.FullName
            });
        }

        /// <summary>
        /// Chooses which status to update from the original log's message type, compared
        /// case-insensitively. "fhl" is checked before "fwb", so a type containing both is treated
        /// as FHL.
        /// </summary>
        private void UpdateFwbFhlStatus(IMessageLog originalMessageLog)
        {
            // Without an entity id there is nothing to update, and without a type there is no way
            // to choose a service, so both cases return after a debug log.
            if (!originalMessageLog.EntityId.HasValue || string.IsNullOrEmpty(originalMessageLog.MessageType))
            {
                Logger.Debug(x => x.Message("Unable to process CimFma message because EntityIdentifier or MessageType are missing"));

                return;
            }

            if (originalMessageLog.MessageType.ToLower().Contains("fhl"))
            {
                // For an FHL the log's entity id is taken as a shipment id, and its FHL status is
                // set to EawbSent.
                ShipmentServiceClient.UpdateFhlStatus(m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(originalMessageLog.EntityId.Value), FhlStatus.EawbSent);
                return;
            }

            if (originalMessageLog.MessageType.ToLower().Contains("fwb"))
            {
                // For an FWB the entity id is taken as an air waybill header id, and the status
                // applied is the lookup row with this fixed id.
                var transmittingStatus = m_LookupService.GetSingleLookup<IFwbStatusLookup>("Id = '{0}'", new Guid("DF77EA02-21E7-4F7E-9845-1F7577AE8CAE"));
                TransportationServiceClient.UpdateFwbStatus(m_DomainEntitiesProvider.MakeEntityIdentifier<IAirWaybillHeader>(originalMessageLog.EntityId.Value), transmittingStatus);
                return;
            }

            Logger.Debug(x => x.Message("Couldn't determine what to update for MessageType: [{0}], unable to process CimFma message", originalMessageLog.MessageType));
        }
    
        /// <summary>
        /// Finds the messaging badge configured for a function, such as "AssociationMessaging",
        /// "FWBMessaging" or "FHLMessaging". Callers build the sender address from its role and
        /// location and pick the gateway from it.
        /// </summary>
        private IMessagingBadgeLookup GetMessagingBadgeLookup(string badgeFunctionName)
		{
			// Resolves the lookup service from the container on each call rather than using
			// m_LookupService.
			var messagingBadgeLookup = m_UnityContainer.Resolve<ISequoiaEntityLookupService>().GetSingleLookup<IMessagingBadgeLookup>("InternalKey = '{0}'", badgeFunctionName);
			if (messagingBadgeLookup == null)
			{
				// A missing badge and a badge without a gateway both raise
				// MessagingBadgeNotConfiguredFault, each with its own resource message formatted
				// with the function name.
				throw new FaultException<MessagingBadgeNotConfiguredFault>(new MessagingBadgeNotConfiguredFault { Message = string.Format(Resources.MessagingBadgeForFunctionXNotConfiguredMessage, badgeFunctionName) }, new FaultReason(string.Format(Resources.MessagingBadgeForFunctionXNotConfiguredMessage, badgeFunctionName)));
			}
			if (string.IsNullOrEmpty(messagingBadgeLookup.Gateway))
			{
				throw new FaultException<MessagingBadgeNotConfiguredFault>(new MessagingBadgeNotConfiguredFault { Message = string.Format(Resources.MessagingBadgeForFunctionXDoesNotHaveGatewayMessage, badgeFunctionName) }, new FaultReason(string.Format(Resources.MessagingBadgeForFunctionXDoesNotHaveGatewayMessage, badgeFunctionName)));
			}
			return messagingBadgeLookup;
		}

		/// <summary>
		/// Shared by association and closure. The type is always "UKCINV" with the given subtype,
		/// the sender uses code type C306, and the receiver is always C058 "CHFEXP".
		/// </summary>
		private EdiMessageSendOptions MakeSendOptions(string messageSubType, string senderBadge, string gatewayName)
		{
			var senderInformation = new EdiMessageTypeInformation("UKCINV", messageSubType, gatewayName);
			var sendInformation = new EdiMessageSendInformation(new EdiMessagePartyInformation(CodeType.C306, senderBadge), new EdiMessagePartyInformation(CodeType.C058, "CHFEXP"), MessageSender.SendAction.Transmit);
			return new EdiMessageSendOptions(senderInformation, sendInformation);
		}

		/// <summary>
		/// Returns null rather than throwing when the headers hold no credential. Callers read
		/// UserId with ?., so a missing credential becomes a null user id.
		/// </summary>
		private ICredential GetCredentialFromOperationContext(OperationContext context)
		{
			var credential = context.GetCredential(m_DomainEntitiesProvider);
			if (credential == null)
			{
				Logger.Debug("No Credentials found in the request headers.");
			}
			return credential;
		}
	}
}
