/*
 * Ties a publication-service subscription to the lifetime of a WCF InstanceContext.
 * SubscriptionSessionInstanceAttribute, as a contract behavior, registers the initializer produced
 * by SubscriptionSessionCreationFactory, and that initializer adds a SubscriptionSessionExtension
 * to each new InstanceContext. The extension builds the subscription service on a thread-pool
 * thread when SubscribeToService is called, keeping one token per event name. It releases those
 * tokens and the service when it is detached, cleared or told to unsubscribe.
 */
namespace CYRETIX.Sequoia.Service.Common.Session.Subscription
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;
	using System.ServiceModel.Dispatcher;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
	using CYRETIX.Sequoia.Server.Client.PublicationService;
	using CYRETIX.Sequoia.Server.Client.XSockets;
	using CYRETIX.Common.FileSystem;

	public class SubscriptionSessionConfiguration : ISessionConfiguration
	{
	}

	public class SubscriptionSessionCreationFactory : ISessionCreationFactory
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public ISessionCreationInitializer GetSessionCreationInitializer(ContractDescription contractDescription)
		{
			Logger.Debug("Creating a new CallbackSessionCreationInitializer");
			return new SubscriptionSessionCreationInitializer();
		}

		public ISessionConfiguration GetSessionConfiguration(string userName, string password)
		{
			return new SubscriptionSessionConfiguration();
		}
	}

	public class SubscriptionSessionCreationInitializer : ISessionCreationInitializer
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Runs when WCF creates an InstanceContext; adding the extension makes WCF call its
		/// Attach, so each context owns a separate extension.
		/// </summary>
		public void Initialize(InstanceContext instanceContext, Message message)
		{
			Logger.Debug("Initializing a new CallbackChannelSessionExtension");
			instanceContext.Extensions.Add(new SubscriptionSessionExtension());
			Logger.Debug("CallbackChannelSessionExtension initialized");
		}
	}

	public class SubscriptionSessionExtension : ISubscriptionSessionExtension
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Set by SubscribeToService before the work item is queued, then read by the worker
		/// thread.
		/// </summary>
		private string[] m_EventNames;

		private IClientIdentityService m_ClientIdentityService;

		/// <summary>
		/// Holds one token per subscribed event name; each one is handed back to Unsubscribe during
		/// teardown.
		/// </summary>
		private readonly IList<SubscriptionServiceToken> m_SubscriptionServiceTokens = new List<SubscriptionServiceToken>();

		/// <summary>
		/// Null until the worker thread builds the service, and set back to null after it is
		/// disposed, which makes any later teardown return early.
		/// </summary>
		private ISubscriptionService m_SubscriptionService;

		public void ClearResources()
		{
			this.UnscribeFromEvents();
		}

		public void Attach(InstanceContext owner)
		{
			Logger.Debug("A SubscriptionSessionExtension has been attached to the InstanceContext");
		}

		/// <summary>
		/// Exceptions from the teardown propagate here, unlike UnsubscribeFromService, which logs
		/// and swallows them.
		/// </summary>
		public void Detach(InstanceContext owner)
		{
			this.UnscribeFromEvents();

			Logger.Debug("A SubscriptionSessionExtension has been removed from the InstanceContext");
		}

		/// <summary>
		/// Same teardown as Detach, but any exception is logged at debug level only, so the caller
		/// never sees a failure.
		/// </summary>
		public void UnsubscribeFromService()
		{
			try
			{
				this.UnscribeFromEvents();
			}
			catch (Exception ex)
			{
				Logger.Debug(x => x.Message("An unexpected exception occured when unsubscribing from the service, but this was ignored")
						.Exception(ex));
			}
		}

		/// <summary>
		/// While m_SubscriptionService is null nothing happens, so a call made before the worker
		/// thread assigns it leaves nothing torn down.
		/// </summary>
		private void UnscribeFromEvents()
		{
			if (this.m_SubscriptionServiceTokens.Any() && this.m_SubscriptionService != null)
			{
				// Copying and then clearing first means that if this runs again, none of these
				// tokens is unsubscribed a second time.
				var subscriptionServiceTokens = this.m_SubscriptionServiceTokens.ToArray();
				this.m_SubscriptionServiceTokens.Clear();

				foreach (var subscriptionServiceToken in subscriptionServiceTokens)
				{
					this.m_SubscriptionService?.Unsubscribe(subscriptionServiceToken);
				}
			}

			if (this.m_SubscriptionService == null)
			{
				return;
			}

			// Handlers are removed before HostClosed and Dispose, so the disposed service no
			// longer refers to this extension through its events.
			this.m_SubscriptionService.ServiceConnected -= this.OnSubscriptionServiceServiceConnected;
			this.m_SubscriptionService.ServiceDisconnected -= this.OnSubscriptionServiceServiceDisconnected;
			this.m_SubscriptionService.HostClosed();
			this.m_SubscriptionService.Dispose();
			this.m_SubscriptionService = null;
		}

		/// <summary>
		/// Returns at once; the service is built and subscribed on a thread-pool thread. The
		/// callback travels as the work item's state and is cast back there. Any exception that
		/// escapes is passed to OnSubscribeToPublicationServiceComplete.
		/// </summary>
		public void SubscribeToService(IClientIdentityService clientIdentityService, string[] eventNames, EventHandler<MessageReceivedEventArgs> messageCallback)
		{
			this.m_EventNames = eventNames;
			this.m_ClientIdentityService = clientIdentityService;

			System.Threading.ThreadPool.QueueUserWorkItem(
				state =>
					{
						Exception exception = null;
						try
						{
							this.ListenForPublicationServiceEventsAsync((EventHandler<MessageReceivedEventArgs>)state);
						}
						catch (Exception ex)
						{
							exception = ex;
						}
						finally
						{
							this.OnSubscribeToPublicationServiceComplete(exception);
						}
					}, messageCallback);
		}

		/// <summary>
		/// Runs synchronously on the worker thread. Failures while building the client and service
		/// or while subscribing are caught and logged here, so they never reach the caller's catch.
		/// For eventNames {"A","B"}, if subscribing "B" throws, both tokens are already in the list
		/// and the event handlers stay unhooked.
		/// </summary>
		private void ListenForPublicationServiceEventsAsync(EventHandler<MessageReceivedEventArgs> callback)
		{
			Logger.InfoFormat("Logging into the publication service for user {0}", this.m_ClientIdentityService.ClientName);

			try
			{
				ISubscriberServiceClient subscriberServiceClient = new SubscriberServiceClient(this.m_ClientIdentityService,
					new SerializedServiceClientConfigurationProvider(new FileSystemFactory()), 
					new XSocketClientProvider());
			
				this.m_SubscriptionService = new SubscriptionService(this.m_ClientIdentityService, subscriberServiceClient);

				// Each token is recorded before Subscribe is called, so teardown also tries to
				// unsubscribe a token whose Subscribe threw.
				foreach (var eventName in this.m_EventNames)
				{
					var subscriptionServiceToken = new SubscriptionServiceToken(eventName); 
					this.m_SubscriptionServiceTokens.Add(subscriptionServiceToken);
					this.m_SubscriptionService.Subscribe(subscriptionServiceToken, callback);
				}

				this.m_SubscriptionService.ServiceConnected += this.OnSubscriptionServiceServiceConnected;
				this.m_SubscriptionService.ServiceDisconnected += this.OnSubscriptionServiceServiceDisconnected;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception was thrown").Exception(ex));
			}
		}

		/// <summary>
		/// Receives null on success, and in that case logs the client name.
		/// </summary>
		private void OnSubscribeToPublicationServiceComplete(Exception ex)
		{
			if (ex != null)
			{
				Logger.Error(x => x.Message("An exception occured subscribing to publication service").Exception(ex));
			}
			else
			{
				Logger.InfoFormat("Successfully subscribed to the publication service for user {0}",
					this.m_ClientIdentityService.ClientName);
			}
		}

		private void OnSubscriptionServiceServiceConnected()
		{
			Logger.Info("Connected to the publication service.");
		}

		private void OnSubscriptionServiceServiceDisconnected()
		{
			Logger.Info("Disconnected from the publication service.");
		}
	}

	/// <summary>
	/// Applied to a contract, it adds the subscription initializer to the dispatch runtime, so
	/// every InstanceContext on that endpoint gets a SubscriptionSessionExtension. Its other
	/// IContractBehavior members do nothing.
	/// </summary>
	public class SubscriptionSessionInstanceAttribute : Attribute, IContractBehavior
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
		}

		public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
		{
			Logger.Debug("Applying new SessionInstance Dispatch Behavior");
			var sessionCreationInitializer = new SubscriptionSessionCreationFactory().GetSessionCreationInitializer(contractDescription);
			dispatchRuntime.InstanceContextInitializers.Add(sessionCreationInitializer);
			Logger.Debug("SessionInstance Dispatch Behavior has been applied");
		}

		public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
		{
		}
	}
}
