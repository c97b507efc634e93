/*
 * Makes WCF create service instances through a Unity container by installing a
 * UnityInstanceProvider on each endpoint whose contract it can match.
 */
namespace CYRETIX.Sequoia.Service.Common.Unity
{
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.ServiceModel;
	using System.ServiceModel.Channels;
	using System.ServiceModel.Description;
	using System.ServiceModel.Dispatcher;
	using CYRETIX.Common.Logging;
	using Microsoft.Practices.Unity;

	public class UnityServiceBehaviour : IServiceBehavior
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly IUnityContainer m_Container;

		public UnityServiceBehaviour(IUnityContainer container)
		{
			this.m_Container = container;
		}

		public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
		{
		}

		public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
		{
		}

		/// <summary>
		/// Walks every endpoint of every channel dispatcher. Metadata-exchange endpoints keep their
		/// default provider. Each other dispatcher endpoint is matched to a description endpoint by
		/// contract name and is left alone when nothing matches. For ContractName "IOrders", the
		/// first description endpoint whose Contract.Name is "IOrders" supplies the contract type.
		/// The provider is therefore built from the contract's interface type, not the service
		/// class, together with the container.
		/// </summary>
		public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
		{
			serviceHostBase.ChannelDispatchers.Cast<ChannelDispatcher>().ToList().ForEach(
				channelDispatcher => channelDispatcher.Endpoints.ToList().ForEach(
					endpointDispatcher =>
						{
							if (endpointDispatcher.ContractName == "IMetadataExchange")
							{
								return;
							}

							var serviceEndpoint = serviceDescription.Endpoints.FirstOrDefault(
								e => e.Contract.Name == endpointDispatcher.ContractName);

							if (serviceEndpoint == null)
							{
								return;
							}

							Logger.Debug(x => x.Message("Registering UnityInstanceProvider on Service Type:{0}", serviceEndpoint.Contract.ContractType));
							endpointDispatcher.DispatchRuntime.InstanceProvider = new UnityInstanceProvider(this.m_Container,
								serviceEndpoint.Contract.ContractType);
						}));
		}
	}
}
