/*
 * A PostSharp interception aspect that turns a decorated method into a forwarder to a WCF service.
 * For each call it builds a ChannelFactory from the interface type and endpoint name, and attaches
 * the incoming headers not marked as understood through CopyHeadersEndpointBehavior. It then
 * creates a channel, invokes the method of the same name with the same arguments, returns that
 * result, and closes both objects.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy
{
	[Serializable]
	public class ProxyAspectAttribute : MethodInterceptionAspect
	{
		[NonSerialized]
		private static ILoggingService m_Logger;

		private readonly Type m_ServiceInterfaceType;

		private readonly string m_EndpointName;

		/// <summary>
		/// The logger is created lazily on first use and shared by all aspect instances through the
		/// static field. It is named after this attribute, because GetCurrentMethod here is the
		/// getter itself.
		/// </summary>
		public ILoggingService Logger
		{
			get
			{
				if (m_Logger == null)
				{
					var factory = new LoggerFactory();
					m_Logger = factory.GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
				}
				return m_Logger;
			}
		}

		public ProxyAspectAttribute(Type serviceInterfaceType, string EndpointName)
		{
			m_ServiceInterfaceType = serviceInterfaceType;
			m_EndpointName = EndpointName;
		}

		public override void OnInvoke(MethodInterceptionArgs args)
		{
			object channelFactory = null;
			object externalService = null;
			try
			{
				Logger.Debug(x => x.Message("Proxying request for [{0}:{1}]", m_ServiceInterfaceType.FullName, args.Method.Name));
				// Create factory
				channelFactory = base.GetType().GetMethod("GetChannelFactory", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(m_ServiceInterfaceType).Invoke(this, new object[] { m_EndpointName });

				// This must run before CreateChannel, because the factory applies endpoint
				// behaviors when it opens, and creating the first channel opens it.
				CopyMessageHeaders(channelFactory);

				// Get channel on which to call methods
				externalService = channelFactory.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).First(x => x.Name == "CreateChannel" && x.GetParameters().Length == 0).Invoke(channelFactory, null);

				// Invoke and return result
				var result = externalService.GetType().GetMethod(args.Method.Name).Invoke(externalService, args.Arguments.ToArray());
				args.ReturnValue = result;
			}
			catch (TargetInvocationException tie)
			{
				// Reflection wraps the remote call's exceptions, so the inner one is rethrown and
				// callers see the service's fault. That throw is not logged, because a throw from
				// one catch clause is not caught by its sibling.
				if (tie.InnerException != null)
				{
					throw tie.InnerException;
				}
				Logger.Error(x => x.Message("An unhandled exception occured and will be passed back to the caller.").Exception(tie));
				throw;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unhandled exception occured and will be passed back to the caller.").Exception(ex));
				throw;
			}
			finally
			{
				CloseCommunicationObject(externalService);
				CloseCommunicationObject(channelFactory);
			}
		}

		private void CopyMessageHeaders(object channelFactory)
		{
			// This needs a live WCF operation context, so it only works while a request is being
			// served. If no headers qualify, no behavior is added.
			var headersToPass = OperationContext.Current.IncomingMessageHeaders.Except(OperationContext.Current.IncomingMessageHeaders.UnderstoodHeaders).Cast<MessageHeader>().Where(x => x != null).ToList();
			if (!headersToPass.Any())
			{
				return;
			}

			var endpoint = channelFactory.GetType().GetProperty("Endpoint").GetValue(channelFactory, null) as ServiceEndpoint;
			endpoint.Behaviors.Add(new CopyHeadersEndpointBehavior(headersToPass));
		}

		private static void CloseCommunicationObject(object obj)
		{
			var communicationObject = obj as ICommunicationObject;
			if (communicationObject == null)
			{
				return;
			}
			try
			{
				// Calling Close on a faulted object throws, so it is aborted instead. A failed
				// Close also falls back to Abort.
				if (communicationObject.State == CommunicationState.Faulted)
				{
					communicationObject.Abort();
				}
				else
				{
					communicationObject.Close();
				}
			}
			catch (Exception)
			{
				communicationObject.Abort();
			}
		}

		private ChannelFactory<T> GetChannelFactory<T>(string endpointName)
		{
			return new ChannelFactory<T>(endpointName);
		}
	}
}
