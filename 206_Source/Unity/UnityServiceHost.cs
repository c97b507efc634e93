/*
 * Hosts a WCF service whose authorization and instance creation both go through one Unity
 * container. The constructor installs a SequoiaServiceAuthorizationManager built from that
 * container, and opening the host adds a UnityServiceBehaviour if none is already present.
 */
namespace CYRETIX.Sequoia.Service.Common.Unity
{
	using System;
	using System.ServiceModel;
	using CYRETIX.Common.Logging;
	using CYRETIX.Sequoia.Service.Common.Authorization;
	using Microsoft.Practices.Unity;

	public class UnityServiceHost : ServiceHost
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private readonly Type m_ServiceType;

		public IUnityContainer UnityContainer { get; private set; }

		public UnityServiceHost(IUnityContainer unityContainer, Type serviceType)
			: base(serviceType)
		{
			this.UnityContainer = unityContainer;
			this.m_ServiceType = serviceType;
			this.AttachServiceAuthorizationManager();
		}

		private void AttachServiceAuthorizationManager()
		{
			var serviceAuthorizationManager = new SequoiaServiceAuthorizationManager(this.UnityContainer);
			this.Authorization.ServiceAuthorizationManager = serviceAuthorizationManager;
			Logger.Debug(x => x.Message("Attached ServiceAuthorizationManager to service:[{0}]", this.m_ServiceType.Name));
		}

		/// <summary>
		/// Runs before WCF applies the service behaviors to build the dispatch runtime, so the
		/// behavior added here still takes effect. The Find check avoids adding a second instance,
		/// which the by-type behaviors collection would reject. Errors are logged and rethrown
		/// unchanged.
		/// </summary>
		protected override void OnOpening()
		{
			try
			{
				base.OnOpening();

				if (this.Description.Behaviors.Find<UnityServiceBehaviour>() == null)
				{
					Logger.Debug(x => x.Message("Registering UnityServicebehavior on Service Type:{0}", this.m_ServiceType.Name));
					this.Description.Behaviors.Add(new UnityServiceBehaviour(this.UnityContainer));
				}
			}
			catch (Exception exception)
			{
				Logger.Error(x => x.Message("Failed to open a UnityServiceHost of type: [{0}]", this.m_ServiceType).Exception(exception));
				throw;
			}
		}
	}
}
