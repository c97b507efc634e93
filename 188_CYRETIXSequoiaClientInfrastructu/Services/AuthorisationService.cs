/*
 * Decides whether the current user may perform an action identified by a key. A custom provider
 * registered for that key takes precedence; without one, the user's access rights are searched for
 * a matching privilege key. Both paths show a denial message box unless that is suppressed, and
 * both log the denial at debug level. Providers must be registered, one per key, before the checks
 * that should use them.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
	public class AuthorisationService : IAuthorisationService
	{
		protected IUnityContainer UnityContainer { get; private set; }
		protected ILoggerFacade Logger { get; private set; }
		protected List<IAuthorisationProvider> AuthorisationProviders { get; private set; }

		private readonly IUserInfoService m_UserInfoService;
		private readonly IMessageBoxService m_MessageBoxService;

		public AuthorisationService(IUnityContainer unityContainer, ILoggerFacade logger, IUserInfoService userInfoService, IMessageBoxService messageBoxService)
		{
			m_UserInfoService = userInfoService;
			m_MessageBoxService = messageBoxService;

			UnityContainer = unityContainer;
			Logger = logger;
			AuthorisationProviders = new List<IAuthorisationProvider>();
		}

		public bool IsAuthorised(string actionKey, object commandParameter)
		{
			// Without the flag, every denial is shown to the user.
			return IsAuthorised(actionKey, commandParameter, false);
		}

		public bool IsAuthorised(string actionKey, object commandParameter, bool suppressNotification)
		{
			// Registration rejects duplicate keys, so the first match is the only match; when no
			// provider matches, the result is null.
			var provider = AuthorisationProviders
				.Where(x => x.ActionKey == actionKey)
				.DefaultIfEmpty()
				.FirstOrDefault();

			if (provider != null)
			{
				var authorised = provider.IsAuthorised(commandParameter);
				if (!authorised && !suppressNotification)
				{
					// This path resolves the message box from the container on each denial; the
					// fallback path uses the instance injected in the constructor.
					UnityContainer.Resolve<IMessageBoxService>().Alert(provider.DialogCaption, provider.DialogMessage, provider.DialogInstruction);
				}

				if (!authorised)
				{
					Logger.Log(string.Format("Authorisation provider {0} did not authorise ActionKey {1}", provider.GetType().FullName, actionKey), Category.Debug, Priority.None);
				}

				return authorised;
			}

			return CheckAuthorisationAndNotify(actionKey, suppressNotification);
		}

		private bool CheckAuthorisationAndNotify(string actionKey, bool suppressNotification)
		{
			// Authorised when at least one of the user's access rights has a PrivilegeKey equal to
			// actionKey; an empty rights list denies.
			var authorised = m_UserInfoService.UserAccessRights.Where(x => x.PrivilegeKey == actionKey).ToArray().Select(y => new { y.PrivilegeActionName, y.PrivilegeKey }).Any();

			if (!authorised)
			{
				if (!suppressNotification)
				{
					m_MessageBoxService.Alert(
						Resources.AuthorisationServiceNotAuthorisedAlertCaption,
						Resources.AuthorisationServiceNotAuthorisedAlertMessage,
						Resources.AuthorisationServiceNotAuthorisedAlertInstruction);
				}

				Logger.Log(
						string.Format("ActionKey {0} not authorised", actionKey)
						, Category.Debug
						, Priority.None
					);

			}

			return authorised;
		}

		public void RegisterCustomAuthorisationProvider(IAuthorisationProvider authorisationProvider)
		{
			if (string.IsNullOrEmpty(authorisationProvider.ActionKey))
			{
				throw new System.InvalidOperationException("The action key has not been provided.");
			}
			if (AuthorisationProviders.Any(x => x.ActionKey == authorisationProvider.ActionKey))
			{
				throw new System.InvalidOperationException("A custom authorisation provider has already been registered for action key " + authorisationProvider.ActionKey);
			}

			// Before it is stored, the provider gets the default rights check as a delegate it can
			// fall back on, plus the user info service and the container.
			authorisationProvider.DefaultAuthorisation = CheckAuthorisationAndNotify;
			authorisationProvider.UserInfoService = m_UserInfoService;
			authorisationProvider.UnityContainer = UnityContainer;

			AuthorisationProviders.Add(authorisationProvider);
		}
	}
}
