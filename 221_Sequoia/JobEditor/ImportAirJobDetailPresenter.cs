namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Server.Client;
    using System.Windows.Forms;
    using FensaFen.Common;
    using CYRETIX.Common;
    using FensaFen.Common.EntityModel;

    #endregion

    /// <summary>
    /// Presenter class for the import air job detail.
    /// </summary>
    public class ImportAirJobDetailPresenter : IImportAirJobDetailPresenter, IJobDetailPresenter
    {
        #region Instance variables

        /// <summary>
        /// The service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportAirJobDetailPresenter"/> class.
        /// </summary>
        /// <param name="unityContainer">
        /// The unity container.
        /// </param>
        /// <param name="lookupDialogService">
        /// The lookup dialog service.
        /// </param>
        /// <param name="importAirJobDetailView">
        /// The import air job detail view.
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        public ImportAirJobDetailPresenter(
            IUnityContainer unityContainer,
            ILookupDialogService lookupDialogService,
            IImportAirJobDetailView importAirJobDetailView,
            IEventAggregator eventAggregator,
            IEventPublicationService eventPublicationService,
            IMessageBoxService messageBoxService,
			IServiceClientFactory serviceClientFactory)
        {
            m_ServiceClientFactory = serviceClientFactory;
            this.UnityContainer = unityContainer;
            this.LookupDialogService = lookupDialogService;
            this.ImportAirJobDetailView = importAirJobDetailView;
            this.EventAggregator = eventAggregator;
            this.EventPublicationService = eventPublicationService;
            this.MessageBoxService = messageBoxService;
            this.CreateCommands();
            this.ImportAirJobDetailView.Presenter = this;
        }

        #endregion

        #region Properties

        #region public

        /// <summary>
        /// Gets the view that is controlled by this presenter.
        /// </summary>
        /// <returns>The user control show the Import Air details.</returns>
        public Control View
        {
            get
            {
                return this.ImportAirJobDetailView as Control;
            }
        }

        /// <summary>
        /// Gets the command to allow the user to lookup a currency
        /// </summary>
        /// <value>
        /// the lookup currency command.
        /// </value>
        public ICommand LookupCurrencyCommand { get; private set; }

        /// <summary>
        /// Gets the command to allow the user to lookup an origin.
        /// </summary>
        public ICommand LookupOriginCommand { get; private set; }

        /// <summary>
        /// Gets the command to allow the user to lookup a destination
        /// </summary>
        public ICommand LookupDestinationCommand { get; private set; }

        /// <summary>
        /// Gets the command to allow user to open a consignee account
        /// </summary>
        /// <value>
        /// the view consignee command.
        /// </value>
        public ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Gets the command to allow users to open a consignor account
        /// </summary>
        /// <value>
        /// the view consignor command.
        /// </value>
        public ICommand ViewConsignorCommand { get; private set; }

        /// <summary>
        /// Gets the command to allow users to open a customer account
        /// </summary>
        /// <value>
        /// the view customer command.
        /// </value>
        public ICommand ViewCustomerCommand { get; private set; }

        #endregion

        #region Protected

        /// <summary>
        /// Gets the unity container used to resolve needed types.
        /// </summary>
        /// <value>The unity container.</value>
        protected IUnityContainer UnityContainer { get; private set; }

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Gets the Import Air detail view.
        /// </summary>
        /// <value>The Import Air job detail view.</value>
        protected IImportAirJobDetailView ImportAirJobDetailView { get; private set; }

        /// <summary>
        /// Gets the event aggregator. Used to publish and register for events.
        /// </summary>
        /// <value>
        /// The event aggregator.
        /// </value>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets or sets the event publication service used to publish events
        /// </summary>
        /// <value>
        /// the event publication service property.
        /// </value>
        protected IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Gets or sets the message box service and is used to notify the user of validation errors.
        /// </summary>
        /// <value>
        /// the IMessageBoxService property.
        /// </value>
        protected IMessageBoxService MessageBoxService { get; set; }

        /// <summary>
        /// Gets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// This is the record being edited.
        /// </summary>
        protected JobHeader RecordBeingEdited { get; private set; }

        #endregion

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Need the relevant business object passed to the view in a suitable form, such as a BindingSource.
        /// </summary>
        /// <param name="mainBindingSource">
        /// The main binding source.
        /// </param>
        /// <param name="persistenceController">
        /// The persistence Controller.
        /// </param>
        public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            this.PersistenceController = persistenceController;
            this.RecordBeingEdited = mainBindingSource[0] as JobHeader;
            this.ImportAirJobDetailView.ConfigureUserControls(UnityContainer, persistenceController);
            this.ImportAirJobDetailView.SetBindingSource(mainBindingSource, persistenceController);

            RecordBeingEdited.PropertyChanged += OnRecordBeingEditedPropertyChanged;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(RecordBeingEdited.AgentInventory))
            {
                ImportAirJobDetailView.SetControlReadOnly(Utilities.GetMemberName<JobHeader>(x => x.AgentInventory), true);    
            }
        }

        /// <summary>
        /// Catches the record being edited property changed event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Property changed event information.</param>
        private void OnRecordBeingEditedPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<JobHeader>(x => x.AgentInventory))
            {
                ImportAirJobDetailView.SetControlReadOnly(Utilities.GetMemberName<JobHeader>(x => x.AgentInventory), !BusinessObjectFunctions.IsBusinessObjectNull(RecordBeingEdited.AgentInventory));            
            }
        }

        #endregion

        #region Protected

        #region Event + Command Handlers

        /// <summary>
        /// Method for creating the commands.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = this.UnityContainer.Resolve<IDelegateCommandFactory>();

            this.LookupCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<string>(this.LookupCurrencyCommandHandler, "action://imports/importAir/lookupCurrency");

            this.LookupDestinationCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupDestinationCommandHandler, "action://imports/importAir/lookupDestination");
            
            this.LookupOriginCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(this.LookupOriginCommandHandler, "action://imports/importAir/lookupOrigin");

            this.ViewConsigneeCommand = delegateCommandFactory.CreateDelegateCommand<Object>(this.ViewConsigneeCommandHandler, "action://crm/crmModule/openAccount");

            this.ViewConsignorCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.ViewConsignorCommandHandler, "action://crm/crmModule/openAccount");

            this.ViewCustomerCommand = delegateCommandFactory.CreateDelegateCommand<object>(this.ViewCustomerCommandHandler, "action://crm/crmModule/openAccount");

        }

        /// <summary>
        /// Method for view customer.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ViewCustomerCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow)this.RecordBeingEdited).Customer);
        }

        /// <summary>
        /// Method for view consignor.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow)this.RecordBeingEdited).Consignor);
        }

        /// <summary>
        /// Method for view consignee.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(((JobHeaderDataRow)this.RecordBeingEdited).Consignee);
        }

        /// <summary>
        /// Views the account.
        /// </summary>
        /// <param name="account">The account.</param>
        private void ViewAccount(Account account)
        {
            if (account == null ||  account.IsNullEntity || account.IsSingleUse)
            {
                return;
            }

            this.EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        /// <summary>
        /// The event handler for looking up an origin.
        /// Creates a dictionary and performs a Lookup with LookupDialogService, and with the dictionary.
        /// </summary>
        /// <param name="userInput">
        /// The user input.
        /// </param>
        private void LookupOriginCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
            var foundData =
                LookupDialogService.Lookup<UnLocation>(null,
                                                      new Dictionary<string, object>
                                                          {
                                                              { "LookupText", lookupText },
                                                              { "Title", Resources.AirJobDetailPresenterOriginLookupCaption },
                                                              { "Description", Resources.AirJobDetailPresenterOriginLookupDescription },
                                                              { "PersistenceController", this.PersistenceController },
                                                              { "RdbQuery", UnLocationQueries.GetAirportOfOriginForJob() },
                                                              { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
                                                          });

            if (!foundData.IsBusinessObjectNull())
            {
                this.RecordBeingEdited.Origin = foundData;
            }
        }

        /// <summary>
        /// The event handler for looking up a destination.
        /// Creates a dictionary and performs a Lookup with LookupDialogService, and with the dictionary.
        /// </summary>
        /// <param name="userInput">
        /// The user input.
        /// </param>
        private void LookupDestinationCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;
            var foundData = LookupDialogService.Lookup<UnLocation>(
                null,
                new Dictionary<string, object>
                               {
                                   { "LookupText", lookupText },
                                   { "Title", Resources.AirJobDetailPresenterDestinationLookupCaption },
                                   { "Description", Resources.AirJobDetailPresenterDestinationLookupDescription },
                                   { "PersistenceController", this.PersistenceController },
                                   { "RdbQuery", UnLocationQueries.GetIataAirports() },
                                   { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
                               });
            if (!foundData.IsBusinessObjectNull())
            {
                this.RecordBeingEdited.Destination = foundData;
            }
        }

        /// <summary>
        /// The event handler for looking up the currency.
        /// Creates a dictionary and performs a Lookup with LookupDialogService, and with the dictionary.
        /// </summary>
        /// <param name="userInput">
        /// The user input.
        /// </param>
        private void LookupCurrencyCommandHandler(string userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput) ? string.Empty : userInput;
            var foundData = LookupDialogService.Lookup<Currency>(
                null,
                new Dictionary<string, object>
                               {
                                   { "LookupText", lookupText },
                                   { "Title", Resources.AirJobDetailPresenterCurrencyLookupCaption },
                                   { "Description", Resources.AirJobDetailPresenterCurrencyLookupDescription },
                                   { "PersistenceController", this.PersistenceController },
                                   { "RdbQuery", CurrencyQueries.GetAllCurrencies() },
                                   { "FilterColumns", new[] { EntityPropertyDescriptors.Currency.Code.Name, EntityPropertyDescriptors.Currency.Name_.Name } }
                               });
            if (!foundData.IsBusinessObjectNull())
            {
                this.RecordBeingEdited.Currency = foundData;
            }
        }

        #endregion

        #endregion

        #region Public

        /// <summary>
        /// Handles a request by the View to alter the read only setting of an object.
        /// </summary>
        /// <param name="objectChanging">
        /// The object changing.
        /// </param>
        /// <param name="setReadOnly">
        /// The set Read Only.
        /// </param>
        public void SetReadOnly(string objectChanging, bool setReadOnly)
        {
            this.ImportAirJobDetailView.SetControlReadOnly(objectChanging, setReadOnly);
        }

        /// <summary>
        /// Method called when host is closed.
        /// </summary>
        public void HostClosed()
        {
            ((INotifyWindowClosed)this.ImportAirJobDetailView).HostClosed();
        }

        /// <summary>
        /// Allows the Presenter to validate that all requirements are met for acceptance.
        /// </summary>
        /// <returns>
        /// A boolean to say if records can be accepted.
        /// </returns>
        public bool ValidateWarnings()
        {
            return true;
        }

        #endregion

        #endregion
    }
}
