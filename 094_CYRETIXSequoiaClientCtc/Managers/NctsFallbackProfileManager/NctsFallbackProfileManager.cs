/*
 * Decides whether a transit movement may be placed into fallback, and which business continuity
 * authorisation number it uses. CacheNctsFallbackProfilesOnLoad fetches the logged-on user's
 * profiles, and SetViewObject, if profiles were cached, offers their numbers on the view object
 * and restores the profile matching the entity's stored name. When the fallback command runs,
 * three checks (authorisation, no MRN, profiles configured) gate the change and stop at the first
 * failure. A property-changed handler then keeps the view's label and number control in step and
 * writes the chosen profile's description back to the entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;

namespace CYRETIX.Sequoia.Client.Ctc.Managers.NctsFallbackProfileManager
{
    public class NctsFallbackProfileManager : INctsFallbackProfileManager
    {
        #region Private & Protected Fields & Properties

		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Left null until first use; the NctsServiceClient property creates it then.
        /// </summary>
        private INctsServiceClient m_NctsServiceClient;
        private CtcMovementViewObject m_ViewObject;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUserInfoService m_UserInfoService;

        /// <summary>
        /// Stays null until the service returns at least one profile. Otherwise it holds a deferred
        /// Where/OrderBy query, so each enumeration (Count(), First(), FirstOrDefault()) filters
        /// and sorts again.
        /// </summary>
        private IEnumerable<INctsProfileFallback> m_CachedProfiles;
        /// <summary>
        /// Defaults to false until an IsFallbackProcedure change is observed. So on a first command
        /// run with no change seen yet, the handler passes true to
        /// ToggleAuthorisationNumberControl.
        /// </summary>
        private bool m_NewFallProcedure;

        #endregion

        #region Public & Internal Methods

        /// <summary>
        /// Gets the check valid fallback change command.
        /// </summary>
        /// <value>
        /// The check valid fallback change command.
        /// </value>
        public ICommand CheckValidFallbackChangeCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the ctc declaration editor view.
        /// </summary>
        /// <value>The ctc declaration editor view.</value>
        public ICtcTransitMovementEditorHostView View
        {
            get;
            set;
        }
        private INctsServiceClient NctsServiceClient
        {
            // Creates the client from the factory once, then reuses the same instance on later
            // calls.
            get { return m_NctsServiceClient ?? (m_NctsServiceClient = m_ServiceClientFactory.GetServiceClient<INctsServiceClient>()); }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="NctsFallbackProfileManager" /> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="authorisationService">The authorisation service.</param>
        /// <param name="messageBoxService">The message box service.</param>
        /// <param name="delegateCommandFactory">The delegate command factory.</param>
        /// <param name="userInfoService">The user info service.</param>
        public NctsFallbackProfileManager(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IAuthorisationService authorisationService, IMessageBoxService messageBoxService, IDelegateCommandFactory delegateCommandFactory, IUserInfoService userInfoService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_AuthorisationService = authorisationService;
            m_MessageBoxService = messageBoxService;
            m_UserInfoService = userInfoService;

            CreateCommands(delegateCommandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // The command is typed for EventArgs<string>, but the handler never reads its
            // argument.
            CheckValidFallbackChangeCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(CheckValidFallbackChangeCommandHandler);
        }

        /// <summary>
        /// Checks the valid fallback change command handler.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void CheckValidFallbackChangeCommandHandler(object obj)
        {
            // The checks run in this order, and the first failure ends the handler. An
            // authorisation failure shows no alert; the other two each show their own alert.
            if (!IsUserAuthorisedForFallback())
            {
                return;
            }

            if (!IsMovementValidStateForFallback())
            {
                return;
            }

            if (!IsUserConfiguredForFallback())
            {
                return;
            }
            // Unsubscribing first keeps repeated command runs, or an earlier SetViewObject
            // subscription, from attaching the handler twice. A double attachment would run it
            // once per extra subscription.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            View.ToggleAuthorisationNumberControl(!m_NewFallProcedure);

            // With exactly one cached profile, its number is selected automatically. With several,
            // the user chooses.
            if (m_CachedProfiles.Count() == 1)
            {
                SetMatchedProfileOnView(m_CachedProfiles.First().BusinessContinuityAuthorisationNumber);
            }

            // When the movement is not in fallback, the lines below clear any number set above,
            // including an auto-selected single profile, and hide the status label.
            if (m_ViewObject.IsFallbackProcedure)
            {
                return;
            }

            m_ViewObject.AuthorisationNumber = null;
            View.ToggleFallbackStatusLabel(false);
        }

        private bool IsUserConfiguredForFallback()
        {
            // Numbers come only from SetViewObject's SetupAuthorisationNumbers call, so no cached
            // profiles usually means this check fails.
            if (m_ViewObject.AvailableAuthorisationNumbers != null && m_ViewObject.AvailableAuthorisationNumbers.Any())
            {
                return true;
            }

            m_MessageBoxService.Alert("Fallback Not Configured", 
                "There are no Business Continuity details configured in Sequoia.",
                "Business Continuity details must be setup in the Sequoia Configuration application.");

            // Each failed check makes this same checkbox call, so every rejection leaves the view
            // in the same state.
            View.ToggleFallbackCheckbox(!m_ViewObject.IsFallbackProcedure);
            return false;
        }

        private bool IsMovementValidStateForFallback()
        {
            // Only a movement without an MRN may enter fallback. Any non-empty MRN blocks it.
            if (String.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                return true;
            }

            m_MessageBoxService.Alert("Fallback Not Permitted", 
                "The Movement has an MRN and therefore cannot be placed into fallback.",
                String.Empty);

            View.ToggleFallbackCheckbox(!m_ViewObject.IsFallbackProcedure);
            return false;
        }

        private bool IsUserAuthorisedForFallback()
        {
            // Authorisation is checked for this action key against the specific wrapped entity,
            // not just the user.
            if (m_AuthorisationService.IsAuthorised("action://ncts/placeMovementIntoFallback", m_ViewObject.WrappedEntity))
            {
                return true;
            }

            View.ToggleFallbackCheckbox(!m_ViewObject.IsFallbackProcedure);
            return false;
        }

        /// <summary>
        /// Sets the view object.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        public void SetViewObject(CtcMovementViewObject viewObject)
        {
            m_ViewObject = viewObject;

            // With no cached profiles (none returned, or not loaded yet), no numbers are offered
            // and no profile is restored.
            if (m_CachedProfiles == null)
            {
                return;
            }

            var fallbackProfileNumbers = m_CachedProfiles.Select(x => x.BusinessContinuityAuthorisationNumber);
            viewObject.SetupAuthorisationNumbers(fallbackProfileNumbers);

            // Profiles are matched by description against the name that
            // OnViewObjectPropertyChanged stores. The cache is ordered by number, so if two
            // profiles share a description, the one with the lower number wins.
            var matchedProfile = m_CachedProfiles.FirstOrDefault(x => x.ProfileDescription == m_ViewObject.WrappedEntity.AssociatedFallbackProfileName);
            if (matchedProfile == null)
            {
                return;
            }

            SetMatchedProfileOnView(matchedProfile.BusinessContinuityAuthorisationNumber);

            // The handler is only attached here when a stored profile was matched. Otherwise the
            // command handler attaches it.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void SetMatchedProfileOnView(string authorisationNumber)
        {
            // The number is set before the toggles so both read the view object's
            // IsFallbackProcedure after the assignment.
            m_ViewObject.AuthorisationNumber = authorisationNumber;

            View.ToggleAuthorisationNumberControl(m_ViewObject.IsFallbackProcedure);
            View.ToggleFallbackStatusLabel(m_ViewObject.IsFallbackProcedure);
        }

        /// <summary>
        /// Request the configured fallback profiles and cache them for the logged on user.
        /// </summary>
        public void CacheNctsFallbackProfilesOnLoad()
        {
            var userEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(m_UserInfoService.UserId);
            Logger.Debug(x => x.Message("Invoking NCTS service to GetNctsFallbackProfilesAssociatedToUser with user ID matching: [{0}]", userEntityIdentifier.Id));
            var associatedFallbackProfiles = NctsServiceClient.GetNctsFallbackProfilesAssociatedToUser(userEntityIdentifier);

            // An empty result leaves m_CachedProfiles unchanged, which is still null on a first
            // load.
            if (!associatedFallbackProfiles.Any())
            {
                return;
            }

            Logger.Debug(x => x.Message("Found {0} NCTS profiles linked to user ID matching: [{1}]", associatedFallbackProfiles.Count, userEntityIdentifier.Id));

            // Profiles with a null or empty number are dropped, so the cache can be empty even
            // when the service returned profiles. Ordering compares numbers as strings, e.g. "10"
            // sorts before "9".
            m_CachedProfiles = associatedFallbackProfiles.
                Where(x => !String.IsNullOrEmpty(x.BusinessContinuityAuthorisationNumber)).
                OrderBy(x => x.BusinessContinuityAuthorisationNumber);
        }

        #endregion

        #region IManager Implementation

        /// <summary>
        /// Tears down.
        /// </summary>
        public void TearDown()
        {
            // Guards against TearDown running before any view object has been set.
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }

        /// <summary>
        /// Called when [view object property changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AuthorisationNumber")
            {
                var isFallbackProcedure = m_ViewObject.IsFallbackProcedure;

                View.ToggleFallbackStatusLabel(isFallbackProcedure);
                View.ToggleAuthorisationNumberControl(isFallbackProcedure);

                // Stores the description of the profile whose number equals the current one. If
                // none matches, for instance after the number is cleared to null, the stored name
                // becomes null.
                m_ViewObject.WrappedEntity.AssociatedFallbackProfileName =
                    m_CachedProfiles.FirstOrDefault(x => x?.BusinessContinuityAuthorisationNumber == m_ViewObject.AuthorisationNumber)?.ProfileDescription;
            }
            if (e.PropertyName == "IsFallbackProcedure")
            {
                // Keeps the inverse of the new state for the next command run to pass to
                // ToggleAuthorisationNumberControl.
                m_NewFallProcedure = !m_ViewObject.IsFallbackProcedure;
            }
        }

        #endregion
    }
}
