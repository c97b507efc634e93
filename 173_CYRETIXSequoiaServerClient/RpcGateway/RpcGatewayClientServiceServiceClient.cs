/*
 * Keeps a server registered with an RPC gateway, polls the gateway for remote invocation requests
 * on a self-rescheduling timer, and raises each request to subscribers. RegisterServer records the
 * organisation and starts polling. Each Poll tick disposes the current timer, fetches events,
 * dispatches them on the thread pool, and then creates a new timer with either the long or the
 * short interval. Poll and Disconnect take m_SyncRoot. A polling error sets the faulted flag,
 * which stops event fetching until the next successful registration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Dto;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.Mappers;
using CYRETIX.Sequoia.Service.Contracts.RpcGateway.ServiceContracts;

namespace CYRETIX.Sequoia.Server.Client.RpcGateway
{
    public class RpcGatewayClientServiceServiceClient : ServiceClient<IRpcGatewayClientService>, IRpcGatewayClientServiceServiceClient
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used on the thread pool to map each received DTO into a domain invocation.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Read once in the constructor; it supplies the registered contracts and every polling
        /// interval and duration.
        /// </summary>
        private readonly IRpcClientConfiguration m_RpcClientConfiguration;
        /// <summary>
        /// Guid.Empty once disconnected or after a polling error; GetEvents checks it before
        /// calling the gateway.
        /// </summary>
        private Guid m_OrganisationId;
        /// <summary>
        /// Replaced on every start, so each Poll disposes the timer that fired it and schedules a
        /// fresh one.
        /// </summary>
        private Timer m_PollingTimer;

        public event Action<IRemoteInvocation> RemoteInvocationRequest;
        public event Action<Exception> Faulted;

        private readonly object m_SyncRoot = new object();
        private volatile bool m_Faulted;
        /// <summary>
        /// Deadline for the short-polling window: while Now is earlier than this, Poll reschedules
        /// with the short interval; after it, with the long one.
        /// </summary>
        private DateTime m_NextLongPollingStart;

        public RpcGatewayClientServiceServiceClient(IDomainEntitiesProvider domainEntitiesProvider, IRpcClientConfigurationReader rpcClientConfiguration)
            : base(EndpointConfigurationNames.RpcGatewayClientService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_RpcClientConfiguration = rpcClientConfiguration.GetConfiguration();
        }

        /// <summary>
        /// Returns false, leaving polling untouched, when the gateway reports failure; transport or
        /// channel exceptions are logged and rethrown to the caller.
        /// </summary>
        public bool RegisterServer(Guid organisationId)
        {
            try
            {
                using (var proxyWrapper = GetDisposableProxy())
                {
                    var response = proxyWrapper.Channel.RegisterServer(new RegisterServerRequest
                    {
                        RegisterServerRequestDto = new RegisterServerRequestDto
                        {
                            OrganisationId = organisationId,
                            Contracts = m_RpcClientConfiguration.Contracts
                        }
                    });

                    if (response.RegisterServerResponseDto.Success)
                    {
                        Logger.Trace(_ => _.Message("Registered service for RPC. Organisation: [{0}]", organisationId));
                        m_OrganisationId = organisationId;
                        // Clearing the fault lets Poll fetch events again after an earlier polling
                        // error stopped it.
                        m_Faulted = false;
                        StopPolling();
                        StartLongPolling();
                        // Setting the deadline to now means the first tick with no events keeps
                        // the long interval.
                        m_NextLongPollingStart = DateTime.Now;
                        return true;
                    }

                    Logger.Warn(_ => _.Message("Failed to register service with RCP Gateway. Id:[{0}], Error:[{1}]", response.RegisterServerResponseDto.ErrorId, response.RegisterServerResponseDto.ErrorMessage));
                    return false;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Error while registering server for rpc").Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Maps the result to a DTO and sends it on a fresh proxy; exceptions are not caught here.
        /// </summary>
        public void SendEventResponse(IRemoteInvocationResult remoteInvocationResult)
        {
            using (var proxyWrapper = GetDisposableProxy())
            {
                TraceLog("Sending a remote invocation as a rply to the RPC Gateway: [{0}]", remoteInvocationResult.ToDebugString());
                var request = new SendEventResponseRequest
                {
                    RemoteInvocationResultDto = RemoteInvocationResultDtoMapper.ToDto(remoteInvocationResult)
                };
                proxyWrapper.Channel.SendEventResponse(request);
            }
        }

        public void Disconnect()
        {
            // Holding the lock keeps a running Poll from rescheduling the timer after it has been
            // stopped here.
            lock (m_SyncRoot)
            {
                m_OrganisationId = Guid.Empty;
                StopPolling();
            }
        }

        private void Poll(object state)
        {
            lock (m_SyncRoot)
            {
                try
                {
                    // Disposing first makes this tick the timer's last, so the finally block alone
                    // decides the next interval.
                    StopPolling();

                    if (m_Faulted)
                    {
                        // Returning still runs the finally block, so a faulted client keeps
                        // ticking but fetches nothing until RegisterServer clears the flag.
                        return;
                    }

                    var events = GetEvents();

                    if (events == null || events.Count == 0)
                    {
                        // An empty batch leaves the deadline unchanged, so short polling runs out
                        // its window and then falls back to long polling.
                        return;
                    }

                    events.ForEach(dto =>
                    {
                        TraceLog("New event from RPC Gateway:[{0}]", dto.ToDebugString());

                        if (RemoteInvocationRequest == null)
                        {
                            Logger.Warn(_ => _.Message("Nothing is listening for remote invocation events. This request cannot be processed: Contract:[{0}] Method:[{1}]", dto.Contract, dto.MethodName));
                            return;
                        }

                        // Handlers run on pool threads outside the lock, so invocations can run
                        // concurrently with each other and with later polls.
                        ThreadPool.QueueUserWorkItem(o => RemoteInvocationRequest(RemoteInvocationDtoMapper.ToDomain(dto, m_DomainEntitiesProvider)));
                    });

                    // Any batch of events opens a short-polling window. For example, with a
                    // ShortPollingDuration of 30 seconds, events at t=0 keep the short interval
                    // until about t=30 unless more events arrive and push the deadline on.
                    m_NextLongPollingStart = DateTime.Now.Add(m_RpcClientConfiguration.ShortPollingDuration);
                }
                catch (Exception exception)
                {
                    // Clearing the organisation means a later GetEvents call is rejected until the
                    // server registers again.
                    m_OrganisationId = Guid.Empty;
                    Logger.Error(_ => _.Message("An error ocurred while polling for events on the RPC gateway").Exception(exception));
                    OnFaulted(exception);
                }
                finally
                {
                    //if we are polling very fast because of short poll processing within the short poll duration, then flick back to the long polling timer.
                    if (m_NextLongPollingStart < DateTime.Now)
                        StartLongPolling();
                    else
                        StartShortPolling();
                }
            }
        }

        private List<RemoteInvocationDto> GetEvents()
        {
            Check.ArgumentNotEmptyGuid(m_OrganisationId, "OrganisationId");
            using (var proxyWrapper = GetDisposableProxy())
            {
                var response = proxyWrapper.Channel.GetEvents(new GetEventsRequest { OrganisationId = m_OrganisationId });
                return response.RemoteInvocationDtos;
            }
        }

        private void StartLongPolling()
        {
            m_PollingTimer = new Timer(Poll, null, m_RpcClientConfiguration.LongPollingInterval, m_RpcClientConfiguration.LongPollingInterval);
        }

        private void StartShortPolling()
        {
            m_PollingTimer = new Timer(Poll, null, m_RpcClientConfiguration.ShortPollingInterval, m_RpcClientConfiguration.ShortPollingInterval);
        }

        private void StopPolling()
        {
            if (m_PollingTimer != null)
            {
                m_PollingTimer.Dispose();
            }
        }

        /// <summary>
        /// The flag is set before subscribers are notified, so a handler that re-registers clears
        /// it afterwards rather than having it overwritten.
        /// </summary>
        private void OnFaulted(Exception exception)
        {
            m_Faulted = true;
            if (Faulted != null)
            {
                Faulted(exception);
            }
        }

        /// <summary>
        /// Any exception from formatting or logging is swallowed, so a bad trace message cannot
        /// interrupt polling or sending.
        /// </summary>
        private void TraceLog(string message, params object[] format)
        {
            try
            {
                Logger.Trace(_ => _.Message(message, format));
            }
            catch (Exception)
            {} 
        }
    }
}
