/*
 * Matches interop responses that arrive over a subscription to the synchronizers waiting for them,
 * keyed by correlation id. MakeInteropDto gives each serialized payload a fresh correlation id,
 * and GetNewInvocationSynchronizer registers a synchronizer under an id. When an
 * "interopResponseEvent" message deserializes to an InteropDto with a registered id, that
 * synchronizer is removed and completed. Initialise must run before responses can be received, and
 * CleanUp unsubscribes and drops every pending synchronizer. A user list is fetched once and
 * cached in a static field shared by all instances.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Interop.Http
{
	using System.Reflection;
	using CYRETIX.Common.Logging;
	using CYRETIX.Common.ServiceStack;
	using CYRETIX.Sequoia.Common.Domain.Entities.User;
	using CYRETIX.Sequoia.Server.Client;
	using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
	using CYRETIX.Sequoia.Server.Client.PublicationService;
	using CYRETIX.Sequoia.Server.Client.UserService;
	using CYRETIX.Sequoia.Service.Contracts.Interop.Dto;
	using Microsoft.Practices.Unity;

	/// <summary>
	/// Defines the dependencies required to execute interoperability methods
	/// </summary>
	public class HttpServerHostingContext : IHttpServerHostingContext
	{
		#region Fields

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
		private static readonly object SyncObject = new object();
		/// <summary>
		/// Static, so one cached list serves every instance. It is filled on the first GetAllUsers
		/// call and is not refreshed anywhere in this class.
		/// </summary>
		private static IList<IUserInformation> AllUserDetails;

		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IUnityContainer m_UnityContainer;
		private ISubscriptionService m_SubscriptionService;
		private readonly IJsonSerializer m_JsonSerializer;
		/// <summary>
		/// The GUID suffix gives each instance its own name, so two contexts never report the same
		/// UniqueServiceName.
		/// </summary>
		private readonly string m_UniqueServiceName = string.Format("InteropService{0}", Guid.NewGuid());

		private SubscriptionServiceToken m_SubscriptionToken;
		/// <summary>
		/// The service is resolved from the container only on first use, so both Initialise and
		/// CleanUp go through this property rather than the field.
		/// </summary>
		private ISubscriptionService SubscriptionService { get { return m_SubscriptionService ?? (m_SubscriptionService = m_UnityContainer.Resolve<ISubscriptionService>()); } }
		/// <summary>
		/// Pending synchronizers are keyed by correlation id. The concurrent dictionary lets
		/// registration, unhooking and the response handler work on it without a lock.
		/// </summary>
		private readonly ConcurrentDictionary<Guid, IInvocationSynchronizer> m_Synchronizers = new ConcurrentDictionary<Guid, IInvocationSynchronizer>();
		#endregion

		#region Constructors


		/// <summary>
		/// Initializes a new instance of the <see cref="HttpServerHostingContext"/> class. 
		/// </summary>
		/// <param name="serviceClientFactory"></param>
		/// <param name="unityContainer"></param>
		/// <param name="jsonSerializer"></param>
		public HttpServerHostingContext(IServiceClientFactory serviceClientFactory,
			IUnityContainer unityContainer,
			IJsonSerializer jsonSerializer)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_UnityContainer = unityContainer;
			m_JsonSerializer = jsonSerializer;
		}
		#endregion

		/// <summary>
		/// Gets the unique service name
		/// </summary>
		public string UniqueServiceName { get { return m_UniqueServiceName; } }

		/// <summary>
		/// Gets a new invocation synchronizer
		/// </summary>
		/// <param name="correlationId"></param>
		/// <returns></returns>
		public IInvocationSynchronizer GetNewInvocationSynchronizer(Guid correlationId)
		{
			IInvocationSynchronizer synchronizer = new InvocationSynchronizer(correlationId);
			// If the id is already registered, TryAdd keeps the earlier entry, so only that entry
			// can be completed by a matching response.
			m_Synchronizers.TryAdd(correlationId, synchronizer);
			return synchronizer;
		}

        public void UnhookInvocationSynchronizer(IInvocationSynchronizer synchronizer)
        {
            IInvocationSynchronizer invocationSynchronizer;
            // This does nothing if the entry was already removed by a response or by CleanUp.
            m_Synchronizers.TryRemove(synchronizer.CorrelationId, out invocationSynchronizer);
        }

	    public void Initialise()
		{
		    // The token is kept so CleanUp can unsubscribe. If Initialise never ran, the token
		    // stays null and CleanUp skips the unsubscribe.
		    m_SubscriptionToken = new SubscriptionServiceToken("interopResponseEvent");
		    SubscriptionService.Subscribe(m_SubscriptionToken, OnInteropResponseRecieved);
		}

		/// <summary>
		/// Raised when an interop complete message is received
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInteropResponseRecieved(object sender, MessageReceivedEventArgs e)
		{
            InteropDto interopDto = null;

            try
            {
                // The message content is cast to string before deserializing. Any failure is only
                // logged, which leaves interopDto null.
                interopDto = m_JsonSerializer.JsonDeserialize<InteropDto>((string)e.Content);
            }
            catch (Exception)
            {
                if (e == null)
                {
                    Logger.Error("Null object recieved!");
                }
                else
                {
                    Logger.Error("Unexpected object received!");
                }
            }
		        
			// Messages that failed to deserialize, or that deserialize to null, are dropped here.
			if (interopDto == null) return;

            IInvocationSynchronizer invocationSynchronizer;
            // Removing instead of reading means each response completes its synchronizer at most
            // once. Responses whose id is unknown or already unhooked are ignored.
            if (m_Synchronizers.TryRemove(interopDto.CorrelationId, out invocationSynchronizer))
            {
                invocationSynchronizer.RaiseCompleted(interopDto);
            }
		}

        /// <summary>
        /// cleans up hosting context
        /// </summary>
        public void CleanUp()
        {
            if (m_SubscriptionToken != null)
            {
                SubscriptionService.Unsubscribe(m_SubscriptionToken);
            }

            // Synchronizers still pending at this point are discarded, so RaiseCompleted is never
            // called on them.
            m_Synchronizers.Clear();
        }

        /// <summary>
        /// Makes the interop dto object
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        public InteropDto MakeInteropDto(object payload)
        {
            // Each call creates a new correlation id. For example, two calls with the same payload
            // produce two DTOs with different ids.
            return new InteropDto
                       {
                           CorrelationId = Guid.NewGuid(),
                           Payload = m_JsonSerializer.JsonSerialize(payload)
                       };
        }

        public IList<IUserInformation> GetAllUsers()
        {
            // This is double-checked locking. The outer check skips the lock once the list is
            // cached, and the inner check stops a second waiting thread from fetching again.
            if (AllUserDetails == null)
            {
                lock (SyncObject)
                {
                    if (AllUserDetails == null)
                    {
                        Logger.Debug("Fetching all user details from the user service...");
                        var userServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
                        // The returned list is stored as is, so every later call returns this same
                        // list instance.
                        AllUserDetails = userServiceClient.GetAllUsers();
                        Logger.Debug("User details have been retrieved from the user service...");
                    }
                }
            }

            return AllUserDetails;
        }
    }
}
