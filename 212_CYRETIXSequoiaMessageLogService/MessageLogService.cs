/*
 * Exposes message log operations as a per-call WCF service. Each operation converts request DTOs
 * to domain objects through the domain entities provider, passes them as data objects to the
 * message log data provider, and maps the results back to response DTOs. Create and update do
 * their work inside a delegate handed to RetryDelegateHandler.RetryHandler, and save within a
 * TransactionScope that joins the ambient transaction each operation runs under. The lookups read
 * by internal identifier, message ID, original message ID or related entity, and three of them
 * turn a null result into an empty response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.MessageLog;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.MessageLogServices.MessageLogServiceImpl.Model;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.Reflection;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.MessageLogService
{
	/// <summary>
	/// PerCall instancing gives every operation a fresh instance, so the two provider fields belong
	/// to one call; only the static Logger is shared across calls.
	/// </summary>
	[WorkerThreadPoolBehavior]
    [ServiceBoundaryErrorHandler]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public class MessageLogService : IMessageLogService
	{
		/// <summary>
		/// Built once for the type, from the declaring type found by reflection during static
		/// initialisation.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IMessageLogDataProvider m_MessageLogDataProvider;

		public MessageLogService(IDomainEntitiesProvider domainEntitiesProvider, IMessageLogDataProvider messageLogDataProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_MessageLogDataProvider = messageLogDataProvider;
		}

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
		public CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request)
		{
			RetryDelegateHandler retryDelegateHandler = new RetryDelegateHandler();

			// The lambda's return value becomes this method's result. It goes to RetryHandler with
			// a count of 3 and 100 ms between tries. The lambda rebuilds the domain object from
			// the request each time it runs, so a repeated run starts from the request, not from
			// an earlier attempt.
			return retryDelegateHandler.RetryHandler(retryCount: 3,
													 timeInMsBetweenRetries: 100,
													 delegateRequiringRetry: () =>
													 {
														 Logger.Debug(@"Creating messagelog domain object");
														 // Convert the request MessageLog DTO -> to Domain MessageLog object - we'll need the relatedTo object within

														 IMessageLog messageLog = request.MessageLog.ToDomain(m_DomainEntitiesProvider);

														 // Declared outside the scope so the saved record is
														 // still available after the using block, where it is
														 // mapped to a DTO.
														 IMessageLogData newMessageLog = null;
														 // Do the save backend work within a transaction scope
														 using (TransactionScope ts = new TransactionScope())
														 {
															 Logger.Debug(@"About to create message log using message log data provider");
															 newMessageLog = m_MessageLogDataProvider.CreateMessageLog(messageLog.ToData());

															 // The parameterless TransactionScope joins the
															 // operation's ambient transaction. Complete votes to
															 // commit; if the scope were disposed without it, the
															 // whole operation's transaction would abort.
															 ts.Complete();
														 }

														 CreateMessageLogResponse resp = new CreateMessageLogResponse { MessageLog = newMessageLog.ToDto() };
														 return resp;
													 });
		}

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
		public UpdateMessageLogResponse UpdateMessageLog(UpdateMessageLogRequest request)
		{
			RetryDelegateHandler retryDelegateHandler = new RetryDelegateHandler();

			return retryDelegateHandler.RetryHandler(retryCount: 3,
													 timeInMsBetweenRetries: 100,
													 delegateRequiringRetry: () =>
													 {
														 Logger.Debug(@"Updating messagelog domain object");
														 // Convert the request MessageLog DTO -> to Domain MessageLog object - we'll need the relatedTo object within
														 IMessageLog messageLog = request.MessageLog.ToDomain(m_DomainEntitiesProvider);

														 // Do the save backend work within a transaction scope
														 using (TransactionScope ts = new TransactionScope())
														 {
															 Logger.Debug(@"About to update message log using message log data provider");
															 UpdateMessageLogResponse resp = new UpdateMessageLogResponse();
															 m_MessageLogDataProvider.UpdateMessageLog(messageLog.ToData());

															 // Returning from inside the using block still
															 // disposes the scope, but only after Complete has
															 // run. Saved becomes true only when UpdateMessageLog
															 // returns without throwing.
															 ts.Complete();

															 resp.Saved = true;
															 return resp;
														 }
													 });
		}

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
		public GetMessageResponse GetMessage(GetMessageRequest request)
		{
			// The identifier is converted to a domain identifier first, and only its Id is passed
			// to the provider.
			IEntityIdentifier messageLogIdentifier = request.MessageIdentifier.ToDomain(m_DomainEntitiesProvider);

			Logger.Debug(x => x.Message(@"Processing request to GetMessage for message log ID: [{0}]", messageLogIdentifier.Id));
			IMessageLogData messageLog = m_MessageLogDataProvider.GetMessage(messageLogIdentifier.Id);
			GetMessageResponse resp = new GetMessageResponse { MessageLog = messageLog.ToDto() };
			return resp;
		}

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
		public GetMessageByMessageIdResponse GetMessageByMessageId(GetMessageByMessageIdRequest request)
		{
			Logger.Debug(x => x.Message(@"Processing request to GetMessage for messageID: [{0}]", request.MessageId));
			IMessageLogData messageLog = m_MessageLogDataProvider.GetMessageByMessageId(request.MessageId);
			// An unknown message ID gives a response whose MessageLog is null rather than a fault.
			GetMessageByMessageIdResponse resp = new GetMessageByMessageIdResponse { MessageLog = messageLog != null ? messageLog.ToDto() : null };
			return resp;
		}

		[OperationBehavior(TransactionScopeRequired = true)]
		public GetMessageByOriginalMessageIdResponse GetMessageByOriginalMessageId(GetMessageByOriginalMessageIdRequest request)
		{
			Logger.Debug(x => x.Message(@"Processing request to GetMessage for OriginalMessageID: [{0}]", request.OriginalMessageId));
			IMessageLogData messageLog = m_MessageLogDataProvider.GetMessageByOriginalMessageId(request.OriginalMessageId);
			// Same null handling as the lookup by message ID: no matching original message ID
			// leaves MessageLog null.
			GetMessageByOriginalMessageIdResponse resp = new GetMessageByOriginalMessageIdResponse { MessageLog = messageLog != null ? messageLog.ToDto() : null };
			return resp;
		}

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
		public GetMessagesForEntityResponse GetMessagesForEntity(GetMessagesForEntityRequest request)
		{
			// Logs the raw EntityId from the request before it is converted to a domain
			// identifier.
			Logger.Debug(x => x.Message(string.Format(@"Processing request to get messages for meaages matching entity identifier ID: [{0}]", request.RelatedEntityIdentifier.EntityId)));

			IEntityIdentifier entityIdentifier = request.RelatedEntityIdentifier.ToDomain(m_DomainEntitiesProvider);
			IList<IMessageLogData> messageLogs = m_MessageLogDataProvider.GetMessagesForEntity(entityIdentifier.Id);

			// A null list returns a response with Messages left at its default. A non-null list,
			// even an empty one, is mapped item by item with ToDto.
			if (messageLogs == null)
			{
				return new GetMessagesForEntityResponse();
			}

			GetMessagesForEntityResponse resp = new GetMessagesForEntityResponse { Messages = messageLogs.Select(x => x.ToDto()).ToList() };
			return resp;
		}
	}
}
