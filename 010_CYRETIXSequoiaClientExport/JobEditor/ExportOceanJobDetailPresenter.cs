namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Export.Constants;
    using CYRETIX.Sequoia.Client.Export.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using FensaFen.Persistence;

    public class ExportOceanJobDetailPresenter : IExportOceanJobDetailPresenter
    {
        #region Fields

        private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;

        private readonly IJobServiceClient m_JobServiceClient;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IModalDialogService m_ModalDialogService;

        #endregion Fields

        #region Protected properties

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Gets the ocean job detail view.
        /// </summary>
        protected IExportOceanJobDetailView OceanJobDetailView { get; private set; }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets or sets the list converter service.
        /// </summary>
        protected IListConverterService ListConverterService { get; set; }

        /// <summary>
        /// Gets or sets the event publication service.
        /// </summary>
        /// <value>The event publication service.</value>
        public IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Gets the jobScreen persistence controller service.
        /// </summary>
        /// <value>The jobScreen persistence controller service.</value>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// Indicates the JobHeader record being edited.
        /// </summary>
        protected JobHeader RecordBeingEdited { get; private set; }

        /// <summary>
        /// Gets a reference to the message box service.
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Gets the chargeable volume being edited.
        /// </summary>
        protected IChargeableVolume ChargeableVolume { get; private set; }

        #endregion Protected properties

        #region Properties

        /// <summary>
        /// Retrieves a reference to the View under control.
        /// </summary>
        public Control View { get { return OceanJobDetailView as Control; } }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Gets the lookup origin command.
        /// </summary>
        /// <value>The lookup origin command.</value>
        public ICommand LookupOriginCommand { get; private set; }

        /// <summary>
        /// Gets the lookup destination command.
        /// </summary>
        /// <value>The lookup destination command.</value>
        public ICommand LookupDestinationCommand { get; private set; }

        /// <summary>
        /// Gets or sets the view consignee command.
        /// </summary>
        /// <value>The view consignee command.</value>
        public ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Gets or sets the view consignor command.
        /// </summary>
        /// <value>The view consignor command.</value>
        public ICommand ViewConsignorCommand { get; private set; }

        /// <summary>
        /// Gets or sets the view customer command.
        /// </summary>
        /// <value>The view customer command.</value>
        public ICommand ViewCustomerCommand { get; private set; }

        /// <summary>
        /// Gets or sets the edit dimensions command.
        /// </summary>
        /// <value>The edit dimensions command.</value>
        public ICommand EditDimensionsCommand { get; private set; }

        /// <summary>
        /// Gets or sets the retry command.
        /// </summary>
        /// <value>The retry command.</value>
        public ICommand RetryCommand { get; private set; }

        #endregion Commands

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportOceanJobDetailPresenter" /> class.
        /// </summary>
        /// <param name="unityContainer">The unity container.</param>
        /// <param name="lookupDialogService">The lookup dialog service.</param>
        /// <param name="airJobDetailView">The ocean job detail view.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="eventPublicationService">The event publication service.</param>
        /// <param name="listConverterService">The list converter service.</param>
        /// <param name="jobServiceClient">the job service client</param> 
        /// <param name="domainEntitiesProvider">DomainEntitiesProvider instance.</param>
        /// <param name="modalDialogService">The modal dialog service</param>
        /// <param name="messageBoxService">The message box service instance.</param>
        public ExportOceanJobDetailPresenter(IUnityContainer unityContainer, 
            ILookupDialogService lookupDialogService, 
            IExportOceanJobDetailView airJobDetailView, 
            IEventAggregator eventAggregator, 
            IEventPublicationService eventPublicationService, 
            IListConverterService listConverterService,
            IJobServiceClient jobServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider,
            IModalDialogService modalDialogService,
            IMessageBoxService messageBoxService)
        {
            m_UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            OceanJobDetailView = airJobDetailView;
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            ListConverterService = listConverterService;
            m_JobServiceClient = jobServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;
            MessageBoxService = messageBoxService;

            CreateCommands();

            OceanJobDetailView.Presenter = this;
        }

        #endregion Constructors
        
        #region Public methods

        /// <summary>
        /// Sets up the presenter.
        /// </summary>
        /// <param name="mainBindingSource">The main binding source.</param>
        /// <param name="persistenceController">The persistence controller.</param>
        public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;
            RecordBeingEdited = mainBindingSource[0] as JobHeader;
            OceanJobDetailView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.JobHeader.CommunityTransitStatus, "listConverterService://communityTransitStatuses"));

            if (RecordBeingEdited != null)
            {
                OceanJobDetailView.AddCommunityTransitCodeIfMissing(RecordBeingEdited.CommunityTransitStatus);
            }

            OceanJobDetailView.ConfigureUserControls(m_UnityContainer, persistenceController);
            OceanJobDetailView.SetBindingSource(mainBindingSource, persistenceController);

            if (RecordBeingEdited != null)
            {
                GetEntityAsync();
            }
        }

        /// <summary>
        /// Fetches the chargeable volume of the job in the background.
        /// </summary>
        private void GetEntityAsync()
        {
            var provider = new WrappedBackgroundWorkerProvider();
            var bw = provider.GetBackgroundWorker(
                (obj, arg) =>
                    {
                        var jobHeaderIdentityForDimensions = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(RecordBeingEdited.JobHeaderID);
                        arg.Result = m_JobServiceClient.GetChargeableVolume(jobHeaderIdentityForDimensions);
                    },
                (obj, arg) =>
                    {
                        if (arg.Error == null)
                        {
                            try
                            {
                                ChargeableVolume = arg.Result as IChargeableVolume;
                                OceanJobDetailView.SetDimensionsHyperLinkCaption(ChargeableVolume == null ? Resources.AddDimensionsCaption : Resources.ViewDimensionsCaption);

                                if (ChargeableVolume == null)
                                {
                                    ChargeableVolume = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableVolume>();
                                    ChargeableVolume.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Job.IJobHeader>(RecordBeingEdited.JobHeaderID);
                                }
                                else if (!RecordBeingEdited.ChargeableWeight.HasValue)
                                {
                                    RecordBeingEdited.ChargeableWeight = Math.Max(ChargeableVolume.TotalChargeableWeight, ChargeableVolume.TotalGrossWeight);
                                }

                                OceanJobDetailView.IsBusy = false;
                            }
                            catch (Exception ex)
                            {
                                ShowErrorView(ex);
                            }
                        }
                        else
                        {
                            ShowErrorView(arg.Error);
                        }
                    });

            OceanJobDetailView.IsBusy = true;

            bw.RunWorkerAsync();
        }

        private void ShowErrorView(Exception ex)
        {
            m_Logger.Error(x => x.Message("An unexpected exception occurred when fetching chargeable volume").Exception(ex));
            OceanJobDetailView.ShowError(ErrorCodes.JobFetchChargeableVolumeErrorCode, Resources.ExportJobDetailPresenterShowErrorViewActivity, Resources.ExportJobDetailPresenterShowErrorViewDetail, "Retry");
        }

        private void CreateCommands()
        {
            var delegateCommandService = m_UnityContainer.SafeResolve<IDelegateCommandFactory>();

            if (delegateCommandService == null)
            {
                return;
            }

            LookupDestinationCommand = delegateCommandService.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCommandHandler, "action://export/exportOceanJob/lookuDestinationPort");

            LookupOriginCommand = delegateCommandService.CreateDelegateCommand<EventArgs<string>>(LookupOriginCommandHandler, "action://export/exportOceanJob/lookupOriginPort");

            ViewConsigneeCommand = delegateCommandService.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/exportOceanJob/viewConsignee");

            ViewConsignorCommand = delegateCommandService.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/exportOceanJob/viewConsignorCommand");

            ViewCustomerCommand = delegateCommandService.CreateDelegateCommand<object>(ViewCustomerCommandHandler, "action://export/exportOceanJob/viewCustomerCommand");

            EditDimensionsCommand = delegateCommandService.CreateDelegateCommand<object>(EditDimensionsCommandHandler);

            RetryCommand = delegateCommandService.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        /// <summary>
        /// Handles the execute of the RetryCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void RetryCommandHandler(object obj)
        {
            GetEntityAsync();
        }

        /// <summary>
        /// Handles the execute of the EditDimensionsCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void EditDimensionsCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IChargeableVolumePresenter>();
            object dialogResult;

            try
            {
                ChargeableVolume.TotalJobPieces = RecordBeingEdited.Packages ?? 0;

                presenter.SetChargeableVolume(ChargeableVolume);
            }
            catch (Exception ex)
            {
                m_Logger.Error(x => x.Message("An unexpected exception occured on SetChargeableVolume").Exception(ex));
                MessageBoxService.Alert(Resources.DimensionsSetupErrorCaption, Resources.DimensionsSetupErrorMessage, Resources.DimensionsSetupErrorText);
                return;
            }            

            var result = m_ModalDialogService.ShowDialog(presenter, out dialogResult);

            var editedChargeableVolume = dialogResult as IChargeableVolume;

            if (result != MessageDialogResult.Ok || editedChargeableVolume == null)
            {
                return;
            }

            ChargeableVolume = editedChargeableVolume;

            if (RecordBeingEdited?.GrossWeight != null)
            {
                RecordBeingEdited.ChargeableWeight = Math.Max(ChargeableVolume.TotalChargeableWeight, ChargeableVolume.TotalGrossWeight);
            }
            else if (ChargeableVolume.TotalChargeableWeight > 0.0M)
            {
                RecordBeingEdited.ChargeableWeight = ChargeableVolume.TotalChargeableWeight;
            }

            if (ChargeableVolume.TotalGrossWeight > 0.0M)
            {
                RecordBeingEdited.GrossWeight = Convert.ToDouble(ChargeableVolume.TotalGrossWeight);
            }
            
            OceanJobDetailView.SetDimensionsHyperLinkCaption(Resources.ViewDimensionsCaption);
        }

        /// <summary>
        /// Handles the execute of the ViewCustomerCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ViewCustomerCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Customer);
        }

        /// <summary>
        /// Handles the execute of the ViewConsignorCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignor);
        }

        /// <summary>
        /// Handles the execute of the ViewConsigneeCommand.
        /// </summary>
        /// <param name="obj">The object.</param>
        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignee);
        }

        private void ViewAccount(Account account)
        {
            if ((account != null) && !account.IsNullEntity && !account.IsSingleUse)
            {
                EventPublicationService.PublishEvent("event://crm/openAccount", account);
            }
        }

        /// <summary>
        /// Handles the execute of the LookupDestinationCommand.
        /// </summary>
        private void LookupDestinationCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var unLocation = LookupDialogService.Lookup<UnLocation>(
                null, new Dictionary<string, object>
                {
                    { "LookupText", lookupText },
                    { "Title", Resources.AirJobDetailPresenterDestinationLookupCaption },
                    { "Description", Resources.AirJobDetailPresenterDestinationLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", UnLocationQueries.GetNonUkOceanPorts() },
                    { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                    { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } },
                });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(unLocation))
            {
                RecordBeingEdited.Destination = unLocation;
            }
        }

        /// <summary>
        /// Handles the execute of the LookupOriginCommand.
        /// </summary>
        private void LookupOriginCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var unLocation = LookupDialogService.Lookup<UnLocation>(
                null, new Dictionary<string, object>
                {
                    { "LookupText", lookupText },
                    { "Title", Resources.AirJobDetailPresenterOriginLookupCaption },
                    { "Description", Resources.AirJobDetailPresenterOriginLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", UnLocationQueries.GetUkOceanPorts() },
                    { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                    { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } },
                });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(unLocation))
            {
                RecordBeingEdited.Origin = unLocation;
            }
        }

        /// <summary>
        /// Sets controls read only depending on if the job is committed.
        /// </summary>
        /// <param name="objectChanging">The object changing.</param>
        /// <param name="setReadOnly">if set to <c>true</c> [set read only].</param>
        public void SetReadOnly(string objectChanging, bool setReadOnly)
        {
            OceanJobDetailView.SetControlReadOnly("Origin", setReadOnly);
            OceanJobDetailView.SetControlReadOnly("Destination", setReadOnly);
            OceanJobDetailView.SetControlReadOnly("CtStatus", setReadOnly);
            
        }

        /// <summary>
        /// Hosts the closed.
        /// </summary>
        public void HostClosed()
        {
            OceanJobDetailView.HostClosed();
        }

        /// <summary>
        /// Validates the warnings.
        /// </summary>
        /// <returns>True if valid</returns>
        public bool ValidateWarnings()
        {
            return true;
        }

        #endregion Public methods
    }
}
