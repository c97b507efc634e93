using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.AuthorisationProviders
{
    /// <summary>
    /// An abstract AuthorisationProvider that can be used for checking whether a 
    /// user has a role to perform an action (can be 0-to-many roles that are checked).
    /// Concrete classes should subclass this, implementing GetRoleTypesToAuthorise().
    /// </summary>
    public abstract class CheckMultipleRoleAuthorsationProvider : IAuthorisationProvider
    {
        #region IAuthorisationProvider Members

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

        /// <summary>
        /// Gets or sets the dialog caption. This is usually set in constructor.
        /// </summary>
        /// <value>The dialog caption.</value>
        public virtual string DialogCaption { get; protected set; }

        public virtual string DialogMessage { get; protected set; }

        public virtual string DialogInstruction { get; protected set; }

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="CheckMultipleRoleAuthorsationProvider"/> class.
        /// </summary>
        /// <param name="actionKey">The action key.</param>
        protected CheckMultipleRoleAuthorsationProvider(string actionKey)
            : this(
                actionKey,
                Resources.AuthorisationServiceNotAuthorisedAlertCaption,
                Resources.AuthorisationServiceNotAuthorisedAlertMessage,
                Resources.AuthorisationServiceNotAuthorisedAlertInstruction)
        {
            ActionKey = actionKey;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CheckMultipleRoleAuthorsationProvider"/> class.
        /// </summary>
        /// <param name="actionKey">The command identifier.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="message">The message.</param>
        /// <param name="instruction">The instruction.</param>
        protected CheckMultipleRoleAuthorsationProvider(string actionKey, string caption,
                                                        string message, string instruction)
        {
            ActionKey = actionKey;
            DialogCaption = caption;
            DialogMessage = message;
            DialogInstruction = instruction;
        }

        /// <summary>
        /// Performs the authorisation check based on the supplied <paramref name="commandParameter"/>.
        /// </summary>
        /// <param name="commandParameter">The command parameter.</param>
        /// <returns></returns>
        public bool IsAuthorised(object commandParameter)
        {
            if(!BeforeAuthorisationCheck(commandParameter))
            {
                return false;
            }

            string[] roleTypeCodes = GetRoleTypesToAuthorise(commandParameter);

            return UserInfoService.UserAccessRights.Any(x => x.PrivilegeKey == ActionKey && x.AssociatedRoleTypes.Any(y => roleTypeCodes.Contains(y.RoleTypeKey)));
        }

        protected abstract string[] GetRoleTypesToAuthorise(object parameter);

        protected virtual bool BeforeAuthorisationCheck(object commandParameter)
        {
            return true;
        }
    }
}
