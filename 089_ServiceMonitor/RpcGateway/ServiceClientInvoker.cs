/*
 * Invokes a named method on a service client object by reflection and wraps the outcome in a
 * result entity. Both lookup failures and exceptions from the call are caught and placed in the
 * result's Exception, so callers never see them thrown.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.ServiceMonitor.RpcGateway
{
	public class ServiceClientInvoker : IServiceClientInvoker
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		public ServiceClientInvoker(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public IRemoteInvocationResult ProcessRequest(IRemoteInvocation remoteInvocation, object serviceClient)
		{
			try
			{
				var methodInfo = GetMethodInfo(remoteInvocation, serviceClient);

				if (methodInfo == null)
				{
					// This is thrown only to reach the catch below, which turns it into an error
					// result.
					throw new Exception(string.Format("Method not found:[{0}] on type:[{1}]", remoteInvocation.MethodName, serviceClient.GetType().FullName));
				}

				return InvokeMethod(remoteInvocation, serviceClient, methodInfo);
			}
			catch (Exception ex)
			{
				m_Logger.Error(_ => _.Message("An error ocurred while invoking a method on a service proxy of type:[{1}]. Original Request:[{0}]", remoteInvocation.ToDebugString(), serviceClient.GetType().FullName).Exception(ex));

				var result = m_DomainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocationResult>();
				result.Exception = ex;
				return result;
			}
		}

		private IRemoteInvocationResult InvokeMethod(IRemoteInvocation remoteInvocation, object serviceClient, MethodInfo methodInfo)
		{
			var message = m_DomainEntitiesProvider.CreateSequoiaEntity<IRemoteInvocationResult>();

			try
			{
				// A null parameter list is treated as a call with no arguments.
				var parameters = remoteInvocation.Parameters != null ? remoteInvocation.Parameters.ToArray() : new object[] { };

				// Exceptions raised inside the target method arrive wrapped in
				// TargetInvocationException and are stored as they are.
				var result = methodInfo.Invoke(serviceClient, parameters);

				message.Result = result;

				return message; 
			}
			catch (Exception ex)
			{
				message.Exception = ex;

				return message;
			}
		}

		private MethodInfo GetMethodInfo(IRemoteInvocation remoteInvocation, object serviceClient)
		{
			// Matches public methods by exact, case-sensitive name only. With overloads, the first
			// one returned wins, whatever its parameters.
			return serviceClient.GetType().GetMethods().FirstOrDefault(e => e.Name.Equals(remoteInvocation.MethodName, StringComparison.Ordinal));
		}
	}
}
