using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    /// <summary>
    /// Presenter for Import Ocean job type Detail editor view
    /// </summary>
    public class ImportOceanJobDetailPresenter : IImportOceanJobDetailPresenter, IJobDetailPresenter
    {
        #region properties
        /// <summary>
        /// Gets the view that this presenter is managing
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get { return ImportOceanJobDetailView as Control; }
        }

        /// <summary>
        /// Gets the Lookup Currency Command instance.
        /// </summary>
        public ICommand LookupCurrencyCommand { get; private set; }

        /// <summary>
        /// Gets the Lookup Origin Command instance.
        /// </summary>
        public ICommand LookupOriginCommand { get; private set; }

        /// <summary>
        /// Gets the Lookup Destination Command instance.
        /// </summary>
        public ICommand LookupDestinationCommand { get; private set; }

        /// <summary>
        /// Gets the View Consignee Command instance.
        /// </summary>
        public ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Gets the View Consignor Command instance.
        /// </summary>
        public ICommand ViewConsignorCommand { get; private set; }

        /// <summary>
        /// Gets the View Customer Command instance.
        /// </summary>
        public ICommand ViewCustomerCommand { get; private set; }
        #endregion

        #region Inheritance Properties
        /// <summary>
        /// Gets the Unity Container
        /// </summary>
        protected IUnityContainer UnityContainer { get; private set; }
        /// <summary>
        /// Gets the Lookup Dialog Service.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }
        /// <summary>
        /// Gets the Import Ocean Job Detail View instance.
        /// </summary>
        protected IImportOceanJobDetailView ImportOceanJobDetailView { get; private set; }
        /// <summary>
        /// Gets the Event Aggregator.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }
        /// <summary>
        /// Gets or sets the Event Publication Service.
        /// </summary>
        protected IEventPublicationService EventPublicationService { get; set; }
        /// <summary>
        /// Gets or sets the Message Box Service.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; set; }
        /// <summary>
        /// Gets the Persistence Controller.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }
        /// <summary>
        /// Gets the Record being edited.
        /// </summary>
        protected CYRETIX.Sequoia.BusinessObjectModel.JobHeader RecordBeingEdited { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ImportOceanJobDetailPresenter class
        /// </summary>
        /// <param name="unityContainer">Unity Container</param>
        /// <param name="lookupDialogService">Service for Lookup Dialogs</param>
        /// <param name="importAirJobDetailView">View being managed by this Presenter</param>
        /// <param name="eventAggregator">Event Aggregator</param>
        /// <param name="eventPublicationService">Event Publication Service</param>
        /// <param name="messageBoxService">Message Box Service</param>
        public ImportOceanJobDetailPresenter(IUnityContainer unityContainer, ILookupDialogService lookupDialogService, IImportOceanJobDetailView importAirJobDetailView, IEventAggregator eventAggregator, IEventPublicationService eventPublicationService, IMessageBoxService messageBoxService)
        {
            UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            ImportOceanJobDetailView = importAirJobDetailView;
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            MessageBoxService = messageBoxService;

            CreateCommands();
            ImportOceanJobDetailView.Presenter = this;
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Sets up the Presenter by passing in the main editor bindingsource and the persistence controller for Service Calls etc.
        /// </summary>
        /// <param name="mainBindingSource">Binding Source</param>
        /// <param name="persistenceController">Controller that handles persistence</param>
        public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;
            RecordBeingEdited = mainBindingSource[0] as CYRETIX.Sequoia.BusinessObjectModel.JobHeader;
            ImportOceanJobDetailView.ConfigureUserControls(UnityContainer, persistenceController);
            ImportOceanJobDetailView.SetBindingSource(mainBindingSource, persistenceController);
            RecordBeingEdited.PropertyChanged += OnRecordBeingEditedPropertyChanged;
        }

        private void OnRecordBeingEditedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion Interface Implementation
        #region Command Methods
        private void CreateCommands()
        {
            var delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            LookupCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupCurrencyCommandHandler,
                "action://imports/importOcean/lookupCurrency");
            LookupDestinationCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCommandHandler,
                "action://imports/importOcean/lookupDestination");
            LookupOriginCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginCommandHandler,
                "action://imports/importOcean/lookupOrigin");
            ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler,
                "action://crm/crmModule/openAccount");
            ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler,
                "action://crm/crmModule/openAccount");
            ViewCustomerCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewCustomerCommandHandler,
                "action://crm/crmModule/openAccount");
        }

        private void ViewCustomerCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow) RecordBeingEdited).Customer);
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow)RecordBeingEdited).Consignor);
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow)RecordBeingEdited).Consignee);
        }

        private void ViewAccount(Account account)
        {
            if (account == null || account.IsNullEntity || ((AccountDataRow) account).IsSingleUse) return;

            EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        private void LookupOriginCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = String.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
            var selectedUnLocation = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "Title", Resources.AirJobDetailPresenterOriginLookupCaption },
                { "Description", Resources.AirJobDetailPresenterOriginLookupDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", UnLocationQueries.GetOceanPorts() },
                { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } },
            });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedUnLocation))
            {
                ((JobHeaderDataRow)RecordBeingEdited).Origin = selectedUnLocation;
            }
        }

        private void LookupDestinationCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = String.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
            var selectedUnLocation = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "Title", Resources.AirJobDetailPresenterDestinationLookupCaption },
                { "Description", Resources.AirJobDetailPresenterDestinationLookupDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", UnLocationQueries.GetUkOceanPorts() },
                { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } },
            });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedUnLocation))
            {
                ((JobHeaderDataRow)RecordBeingEdited).Destination = selectedUnLocation;
            }
        }

        private void LookupCurrencyCommandHandler(string userInput)
        {
            var lookupText = String.IsNullOrEmpty(userInput) ? string.Empty : userInput;
            var selectedCurrency = LookupDialogService.Lookup<Currency>(null, new Dictionary<String, object>
            {
                { "LookupText", lookupText },
                { "Title", Resources.AirJobDetailPresenterCurrencyLookupCaption },
                { "Description", Resources.AirJobDetailPresenterCurrencyLookupDescription },
                { "PersistenceController", PersistenceController },
                {"RdbQuery", CurrencyQueries.GetAllCurrencies()},
                { "FilterColumns", new[] { EntityPropertyDescriptors.Currency.Code.Name, EntityPropertyDescriptors.Currency.Name_.Name } },
            });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedCurrency))
            {
                ((JobHeaderDataRow)RecordBeingEdited).Currency = selectedCurrency;
            }
        }

        #endregion Command Methods

        /// <summary>
        /// Called to determine if the control/presenter can be set to readonly/enabled
        /// </summary>
        /// <param name="objectChanging">Name of the object changing state</param>
        /// <param name="setReadOnly">true to set the state readonly</param>
        public void SetReadOnly(string objectChanging, bool setReadOnly)
        {
            ImportOceanJobDetailView.SetControlReadOnly(objectChanging, setReadOnly);
        }

        /// <summary>
        /// Called by the host when its about to close
        /// </summary>
        public void HostClosed()
        {
            ((INotifyWindowClosed)ImportOceanJobDetailView).HostClosed();
        }

        /// <summary>
        /// Validate unsaved warning
        /// </summary>
        /// <returns>True if ok for save to proceed</returns>
        public bool ValidateWarnings()
        {
            return true;
        }
    }
}
