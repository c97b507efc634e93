/*
 * Implements the message log service contract as a thin front over the business logic layer. Each
 * operation creates an empty response of its own type and rejects a null request by returning that
 * response with an error attached rather than throwing; create and update also reject a request
 * with no MessageLog. Requests that pass increment a performance counter, and the request's values
 * are then handed to the business logic along with the response, whose returned response goes back
 * to the caller. Counters are bumped only for requests that pass these checks, and the four read
 * operations share a single read counter.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.MessageLogService.MessageLogServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.MessageLogService.MessageLogServiceImpl.BusinessLogic;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.ServiceContracts;
using CYRETIX.Service.Client.OwaClient;
using CYRETIX.Service.Common.Owa.BindingFaultExtensions;

namespace CYRETIX.Sequoia.MessageLogService
{
    /// <summary>
    /// Instances are built with their two dependencies through the host's Unity container, which
    /// registers this type against IMessageLogService.
    /// </summary>
    public class MessageLogService : IMessageLogService
    {
        private readonly IMessageLogBusinessLogic m_Logic;
        private readonly IPerformanceCounterManager m_PerformanceCounterManager;

        /// <summary>
        /// Stores the dependencies as given; neither is checked for null here, so a missing one
        /// surfaces only when an operation first uses it.
        /// </summary>
        public MessageLogService(
            IMessageLogBusinessLogic logic,
            IPerformanceCounterManager performanceCounterManager
            )
        {
            m_Logic = logic;
            m_PerformanceCounterManager = performanceCounterManager;
        }

        #region Implementation of IMessageLogService

        [TransactionallyScoped]
        public CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request)
        {
            var response = new CreateMessageLogResponse();

            // The exception is thrown and caught at once so AddError receives a thrown instance;
            // the caller gets the response carrying the error, never the exception itself.
            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            // A request with no MessageLog is rejected the same way, before any counter or
            // business logic is touched.
            if (request.MessageLog == null)
                try
                {
                    throw new OwaArgumentNullException("Create request does not contain a message log entity.");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            // Counted only after both checks pass, so rejected creates do not show in the create
            // rate.
            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogCreateCountPerSecond);

            // The business logic receives the response created above and returns the one the
            // caller gets.
            return m_Logic.CreateMessageLog(request.MessageLog, response);
        }

        [TransactionallyScoped]
        public UpdateMessageLogResponse UpdateMessageLog(UpdateMessageLogRequest request)
        {
            var response = new UpdateMessageLogResponse();

            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            // Update applies the same two checks as create, each with its own message text.
            if (request.MessageLog == null)
                try
                {
                    throw new OwaArgumentNullException("Update request does not contain a message log entity.");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            // Updates have their own counter, separate from both creates and reads.
            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogUpdateCountPerSecond);

            return m_Logic.UpdateMessageLog(request.MessageLog, response);
        }

        [TransactionallyScoped]
        public GetMessageResponse GetMessage(GetMessageRequest request)
        {
            var response = new GetMessageResponse();

            // Only the request itself is checked; MessageLogId is passed on as it stands.
            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            // Shares the read counter with the other three lookup operations, so the read rate is
            // their combined total.
            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogReadCountPerSecond);

            return m_Logic.GetMessageLog(request.MessageLogId, response);
        }

        [TransactionallyScoped]
        public GetMessageByMessageIdResponse GetMessageByMessageId(GetMessageByMessageIdRequest request)
        {
            var response = new GetMessageByMessageIdResponse();

            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogReadCountPerSecond);

            // MessageId is passed on as given, with no check of its own.
            return m_Logic.GetMessageLogByMessageId(request.MessageId, response);
        }

        [TransactionallyScoped]
        public GetMessageByOriginalMessageIdResponse GetMessageByOriginalMessageId(GetMessageByOriginalMessageIdRequest request)
        {
            var response = new GetMessageByOriginalMessageIdResponse();

            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogReadCountPerSecond);

            // OriginalMessageId goes through as given; a null or empty value is not rejected here.
            return m_Logic.GetMessageLogByOriginalMessageId(request.OriginalMessageId, response);
        }
        [TransactionallyScoped]
        public GetMessagesForEntityResponse GetMessagesForEntity(GetMessagesForEntityRequest request)
        {
            var response = new GetMessagesForEntityResponse();

            if (request == null)
                try
                {
                    throw new OwaArgumentNullException("request");
                }
                catch (OwaArgumentNullException owaEx)
                {
                    return response.AddError(owaEx);
                }

            m_PerformanceCounterManager.Increment(SequoiaPerformanceCounter.MessageLogReadCountPerSecond);

            // StartResultNo and MaxNumberResults are forwarded without range checks, so this
            // method applies no paging limits of its own.
            return m_Logic.GetMessageLogsForEntity(request.EntityId, request.StartResultNo, request.MaxNumberResults, response);
        }


        #endregion
    }
}
