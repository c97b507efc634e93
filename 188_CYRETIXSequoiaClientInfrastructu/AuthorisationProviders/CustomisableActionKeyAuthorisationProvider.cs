using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders
{
    public class CustomisableActionKeyAuthorisationProvider : IAuthorisationProvider
    {
        #region IAuthorisationProvider Members

        public string DialogCaption { get; private set; }

        public string DialogMessage { get; private set; }

        public string DialogInstruction { get; private set; }

        /// <summary>
        /// Gets the command identifier.
        /// </summary>
        /// <value>The command identifier.</value>
        public string ActionKey { get; private set; }

        /// <summary>
        /// Gets or sets the default authorisation. 
        /// This should be set from the module this service provider resides in.
        /// </summary>
        /// <value>The default authorisation.</value>
        public Func<string, bool, bool> DefaultAuthorisation { get; set; }

        /// <summary>
        /// Gets or sets the user info service.
        /// </summary>
        /// <value>The user info service.</value>
        public IUserInfoService UserInfoService { get; set; }

        /// <summary>
        /// Gets or sets the unity container so we can resolve services.
        /// </summary>
        /// <value>The unity container.</value>
        public IUnityContainer UnityContainer { get; set; }

        #endregion

        public CustomisableActionKeyAuthorisationProvider(string actionKey)
            : this(
            actionKey,
            Resources.AuthorisationServiceNotAuthorisedAlertCaption,
            Resources.AuthorisationServiceNotAuthorisedAlertMessage,
            Resources.AuthorisationServiceNotAuthorisedAlertInstruction)
        {
           
        }

        public CustomisableActionKeyAuthorisationProvider(string actionKey, string dialogCaption, string dialogMessage, string dialogInstruction)
        {
            ActionKey = actionKey;
            DialogCaption = dialogCaption;
            DialogMessage = dialogMessage;
            DialogInstruction = dialogInstruction;
        }

        public bool IsAuthorised(object commandParameter)
        {
            return UserInfoService.UserAccessRights.Where(x => x.PrivilegeKey == ActionKey).Select(
                x => new { PrivilegeActionName = x.PrivilegeActionName, PrivilegeKey = x.PrivilegeKey }).
                    Distinct().ToList().Any();
        }
    }
}
