#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Persistence;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.TransitMovementEditor
{
    /// <summary>
    /// Presenter for <c>TransitMovementEditor</c>
    /// </summary>
    public class TransitMovementEditorPresenter :
        BaseAsynchronousDataViewPresenter, ITransitMovementEditorPresenter, INctsEditorPresenter<NctsMovement>
    {
        #region Constructors

        public TransitMovementEditorPresenter(IUnityContainer unityContainer,
                                        ILookupDialogService lookupDialogService,
                                        IPersistenceControllerService persistenceControllerService,
                                        ITransitMovementEditorView transitMovementEditorView,
                                        IListConverterService listConverterService,
                                        IEventAggregator eventAggregator,
                                        IEventPublicationService eventPublicationService,
                                        IMessageBoxService messageBoxService,
                                        IAuthorisationService authorisationService,
                                        IRegionManager regionManager,
                                        IValidationDialogService validationDialogService,
                                        IAccountAlertService accountAlertService,
                                        IToolbarGridPresenter<ConsignmentListViewObject> listPresenter) :
            base(transitMovementEditorView,
                 unityContainer)
        {
            UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            PersistenceControllerService = persistenceControllerService;
            TransitMovementEditorView = transitMovementEditorView;
            ListConverterService = listConverterService;
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;
            AuthorisationService = authorisationService;
            RegionManager = regionManager;
            ValidationDialogService = validationDialogService;
            AccountAlertService = accountAlertService;
            ListPresenter = listPresenter;
            
            CreateCommands();

            TransitMovementEditorView.SetFormCaption(Properties.Resources.TransitMovementEditorViewCaption);
        }
        #endregion

        #region INctsMovementEditorPresenter Members

        public void OpenEntity(NctsMovement entityToView)
        {
            // not implemented
        }

        public Guid MovementId
        {
            get { return m_RecordBeingEdited.NctsMovementID; }
        }

        #endregion

        #region IEditorPresenter<NctsMovement> Members

        public INctsEditorPresenterView<NctsMovement> EditorView
        {
            get { return TransitMovementEditorView; }
        }

        /// <summary>
        /// The view as a control
        /// </summary>
        public Control View
        {
            get { return (Control) (object) TransitMovementEditorView; }
        }

        /// <summary>
        /// Given a ConsignmentWindow, apply bindings to the view
        /// </summary>
        /// <param name="mainBindingSource">ConsignmentWindow binding source (as supplied by host)</param>
        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            m_RecordBeingEdited = (NctsMovement) mainBindingSource.Current;
            m_BindingSource = mainBindingSource;
            PersistenceController = persistenceController;
            SetupView();

            m_BindingSource.ListChanged += OnBindingSourceListChanged;
        }

        #endregion

        #region IDisposalNotifier

        /// <summary>
        /// Handle host notification of closing
        /// </summary>
        /// <param name="cancel">Set if true to cancel closing</param>
        public void HostClosing(ref bool cancel)
        {
            // Pass closing event onto the view
            var notifyHost = TransitMovementEditorView as INotifyWindowClosing;
            if (notifyHost != null)
            {
                notifyHost.HostClosing(ref cancel);
            }
        }

        /// <summary>
        /// Handle host notification of closed
        /// </summary>
        public void HostClosed()
        {
            if (null != m_RecordBeingEdited)
            {
                if (m_ConsignmentListBindingSource != null)
                {
                    m_ConsignmentListBindingSource.Dispose();
                    m_ConsignmentListBindingSource = null;
                }
                m_RecordBeingEdited = null;
            }

            if (null != m_BindingSource)
            {
                m_BindingSource.ListChanged -= OnBindingSourceListChanged;
                m_BindingSource.Dispose();
                m_BindingSource = null;
            }

            if (null != m_ConsignmentListObjects)
            {
                m_ConsignmentListObjects.Clear();
                m_ConsignmentListObjects = null;
            }

            // Remove pointer to form
            var notifyWindowClosed = TransitMovementEditorView as INotifyWindowClosed;
            if (null != notifyWindowClosed)
            {
                notifyWindowClosed.HostClosed();
            }

            // dispose the persistence controller so that any changes are discarded
            if (null != PersistenceController)
            {
                ((IDisposable) PersistenceController).Dispose();
            }
        }

        public override void FetchData()
        {
        }

        #endregion

        #region Properties

        protected ITransitMovementEditorView TransitMovementEditorView { get; }

        protected ILookupDialogService LookupDialogService { get; }

        protected IUnityContainer UnityContainer { get; }

        protected IListConverterService ListConverterService { get; }

        /// <summary>
        /// Publish and subscribe to events that occur in each presenter.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Provides access to messages boxes.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Access to validation dialog service for verifying data integrity.
        /// </summary>
        protected IValidationDialogService ValidationDialogService { get; private set; }

        /// <summary>
        /// Provides access to services for firing events across presenter boundaries.
        /// </summary>
        protected IEventPublicationService EventPublicationService { get; }

        protected IPersistenceControllerService PersistenceControllerService { get; private set; }

        /// <summary>
        /// Highlights account alerts to the user
        /// </summary>
        protected IAccountAlertService AccountAlertService { get; }

        /// <summary>
        /// Authorises user actions
        /// </summary>
        protected IAuthorisationService AuthorisationService { get; }

        /// <summary>
        /// Region management for displaying different server rooms on the mainwindow
        /// </summary>
        protected IRegionManager RegionManager { get; private set; }

        /// <summary>
        /// Presenter for the Consignment list
        /// </summary>
        protected IToolbarGridPresenter<ConsignmentListViewObject> ListPresenter { get; private set; }

        #endregion

        #region Helpers

        /// <summary>
        /// Handles changes to the data source
        /// </summary>
        /// <param name="sender">Binding source</param>
        /// <param name="e"></param>
        private void OnBindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (!e.ListChangedType.Equals(ListChangedType.Reset))
            {
                return;
            }

            TransitMovementEditorView.SetMovementTypeIcons((NctsMovementType)m_RecordBeingEdited.MovementType);
        }

        /// <summary>
        /// Finalise setup of view
        /// </summary>
        private void SetupView()
        {
            TransitMovementEditorView.SetPresenter(this);

            // Bind main source to view widgets
            TransitMovementEditorView.SetupBindings(m_BindingSource);

            /* Companies */
            TransitMovementEditorView.ConfigureAccountPresenters(UnityContainer, PersistenceController, m_RecordBeingEdited);

            TransitMovementEditorView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
                                                    EntityPropertyDescriptors
                                                        .
                                                        NctsMovement.TransportMode,
                                                    "listConverterService://ncts/transitMovement/TransportMode"));

            // Work out movement type and set icon appropriately
            TransitMovementEditorView.SetMovementTypeIcons((NctsMovementType)m_RecordBeingEdited.MovementType);

            // just set the fallback check once, don't need to setup bindings since the enum will never change
            TransitMovementEditorView.SetFallbackState(m_RecordBeingEdited.IsFallback);
        }

        #region Command Methods

        /// <summary>
        /// Create commands
        /// </summary>
        private void CreateCommands()
        {
            // Obtain the factory from the container
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();

            ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler);
            ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler);

            ConsigneeChangedCommand =
                delegateCommandFactory.CreateDelegateCommand<Account>(ConsigneeChangedCommandHandler);
            ConsignorChangedCommand =
                delegateCommandFactory.CreateDelegateCommand<Account>(ConsignorChangedCommandHandler);

            LookupDispatchCountryCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<String>>(LookupDispatchCountryCommandHandler);
            LookupDestinationCountryCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<String>>(LookupDestinationCountryCommandHandler);
            LookupTransportCountryCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<String>>(LookupTransportCountryCommandHandler);

            CheckValidFallbackChangeCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<String>>(CheckValidFallbackChangeCommandHandler);
        }

        #region Lookup Transport Country Command
        public ICommand LookupTransportCountryCommand { get; private set; }

        private void LookupTransportCountryCommandHandler(EventArgs<String> eventArgs)
        {
            var country = LookupCountry(eventArgs.Data, Properties.Resources.LookupTransportNationalityCountryTitle);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                m_RecordBeingEdited.TransportCountry = country;
            }
        }

        #endregion

        #region Lookup Destination Country Command
        public ICommand LookupDestinationCountryCommand { get; private set; }

        private void LookupDestinationCountryCommandHandler(EventArgs<String> eventArgs)
        {
            var country = LookupCountry(eventArgs.Data, Properties.Resources.LookupDestinationCountryTitle);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                m_RecordBeingEdited.DestinationCountry = country;
            }
        }
        #endregion

        #region LookupDispatchCountry Command
        public ICommand LookupDispatchCountryCommand { get; private set; }

        private void LookupDispatchCountryCommandHandler(EventArgs<String> eventArgs)
        {
            var country = LookupCountry(eventArgs.Data, Properties.Resources.LookupDispatchCountryTitle);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(country))
            {
                m_RecordBeingEdited.DispatchCountry = country;
            }
        }

        /// <summary>
        /// Displays country lookup dialog and returns selected country
        /// </summary>
        /// <param name="searchDefault">Default search text</param>
        /// <param name="title">title to display</param>
        /// <returns></returns>
        private Country LookupCountry(string searchDefault, string title)
        {
            // Build parameters
            var parameters = new Dictionary<string, object>();
            parameters.Add("LookupText", searchDefault);
            parameters.Add("Title", title);
            parameters.Add("Description", Properties.Resources.LookupCountryDescription);
            parameters.Add("PersistenceController", PersistenceController);
            parameters.Add("RdbQuery", BusinessObjectModel.RdbLibrary.CountryQueries.GetAllCountries());
            parameters.Add("FilterColumns", new[]
                                                  {
                                                      EntityPropertyDescriptors.Country.IsoCode.Name,
                                                      EntityPropertyDescriptors.Country.CountryName.Name
                                                  });


            // Invoke dialog
            return LookupDialogService.Lookup<Country>(null, parameters);
        }
        #endregion

        #region ConsignorChanged Command
        /// <summary>
        /// Command for changes to the Client for Movement in WRO
        /// </summary>
        public ICommand ConsignorChangedCommand { get; private set; }

        /// <summary>
        /// Handles the command for changes to the consignor of the Movement
        /// checks and shows account alerts to the user if account selected does not equal a null entity
        /// </summary>
        /// <param name="consignor">Consignor account</param>
        private void ConsignorChangedCommandHandler(Account consignor)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignor))
            {
                m_RecordBeingEdited.Consignor = PersistenceController.GetNullEntity<Account>();
                return;
            }

            // Update movement
            m_RecordBeingEdited.Consignor = consignor;

            // Check if customer account has notes associated and display them if required
            AccountAlertService.CheckAndDisplayAccountNotes(new List<Account> { consignor }, AccountNoteAlertTypeDataRow.NCTSMovement(consignor.PersistenceManager), false);
        }
        #endregion

        #region ConsigneeChanged Command
        /// <summary>
        /// Command for changes to the Client for Movement in WRO
        /// </summary>
        public ICommand ConsigneeChangedCommand { get; private set; }

        /// <summary>
        /// Handles the command for changes to the consignee of the Movement
        /// checks and shows account alerts to the user if account selected does not equal a null entity
        /// </summary>
        /// <param name="consignee">Consignee account</param>
        private void ConsigneeChangedCommandHandler(Account consignee)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignee))
            {
                m_RecordBeingEdited.Consignee = PersistenceController.GetNullEntity<Account>();
                return;
            }

            // Update movement
            m_RecordBeingEdited.Consignee = consignee;

            // Check if customer account has notes associated and display them if required
            AccountAlertService.CheckAndDisplayAccountNotes(new List<Account> { consignee }, AccountNoteAlertTypeDataRow.NCTSMovement(consignee.PersistenceManager), false);
        }
        #endregion

        #region View Command
        /// <summary>
        /// ViewConsignee command.
        /// </summary>
        public ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Handles the <see cref="ViewConsigneeCommand"/>.
        /// </summary>
        /// <param name="obj">The parameter to the command.</param>
        private void ViewConsigneeCommandHandler(object obj)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited.Consignee))
            {
                EventPublicationService.PublishEvent("event://crm/openAccount", m_RecordBeingEdited.Consignee);
            }
        }
        #endregion

        #region View Command
        public ICommand ViewConsignorCommand { get; private set; }

        private void ViewConsignorCommandHandler(object obj)
        {
            if (!BusinessObjectFunctions.IsBusinessObjectNull(m_RecordBeingEdited.Consignor))
            {
                EventPublicationService.PublishEvent("event://crm/openAccount", m_RecordBeingEdited.Consignor);
            }
        }
        #endregion

        #region Check Valid fallback Change
        public ICommand CheckValidFallbackChangeCommand { get; private set; }

        private void CheckValidFallbackChangeCommandHandler(object obj)
        {
            var fallbackCheckChanged = m_RecordBeingEdited.IsFallback;

            if (AuthorisationService.IsAuthorised("action://ncts/movement/setTransitStatus", null))
            {
                m_RecordBeingEdited.IsFallback = !fallbackCheckChanged;
            }

            TransitMovementEditorView.SetFallbackState(m_RecordBeingEdited.IsFallback);
        }
        #endregion

        #endregion
        #endregion

        #region Member Fields

        /// <summary>
        /// The movement being edited. Set in <c>SetBindingSource</c>
        /// </summary>
        private NctsMovement m_RecordBeingEdited;

        /// <summary>
        /// Primary binding source (provided by host in SetBindingSource method)
        /// </summary>
        private BindingSource m_BindingSource;
        private BindingSource m_ConsignmentListBindingSource;

        private List<ConsignmentListViewObject> m_ConsignmentListObjects;

        #endregion
    }
}
