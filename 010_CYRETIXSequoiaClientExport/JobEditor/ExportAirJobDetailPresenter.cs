using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    /// <summary>
    /// The presenter for the detais of an export job
    /// </summary>
    public class ExportAirJobDetailPresenter : IExportAirJobDetailPresenter
    {
        /// <summary>
        ///  A reference to the logger
        /// </summary>
        private static readonly ILoggingService m_Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The Unity container - used when the view needs to make use of a selector control
        /// </summary>
        private readonly Microsoft.Practices.Unity.IUnityContainer m_UnityContainer;

        /// <summary>
        /// Client used to get and save the chargeable volume dimensions
        /// </summary>
        private readonly IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Interface to create new Sequoia entities
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportAirJobDetailPresenter" /> class.
        /// </summary>
        /// <param name="unityContainer"> A reference to the Unity container </param>
        /// <param name="lookupDialogService"> A reference to the <see cref="ILookupDialogService" />. </param>
        /// <param name="airJobDetailView">The air job detail view.</param>
        /// <param name="eventAggregator">A reference to the <see cref="IEventAggregator" />.</param>
        /// <param name="eventPublicationService">A reference to the <see cref="IEventPublicationService" />.</param>
        /// <param name="listConverterService"> The converter from system codes to lists </param>
        /// <param name="jobServiceClient"> The client used to retrieve data from the server</param>
        /// <param name="domainEntitiesProvider"> The domain entities provider</param>
        /// <param name="modalDialogService">Used to display a modal dialog</param>
        /// <param name="messageBoxService">Used to display messages to the user</param>
        public ExportAirJobDetailPresenter(Microsoft.Practices.Unity.IUnityContainer unityContainer,
            ILookupDialogService lookupDialogService, IExportAirJobDetailView airJobDetailView, IEventAggregator eventAggregator,
            IEventPublicationService eventPublicationService, IListConverterService listConverterService,  IJobServiceClient jobServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider, IModalDialogService modalDialogService, IMessageBoxService messageBoxService)
        {
            m_UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            AirJobDetailView = airJobDetailView;
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            ListConverterService = listConverterService;
            m_JobServiceClient = jobServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;
            MessageBoxService = messageBoxService;

            CreateCommands();

            AirJobDetailView.Presenter = this;
        }

        /// <summary>
        /// Gets and sets the event publication service to use
        /// </summary>
        public IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// List Converter Service.
        /// </summary>
        protected IListConverterService ListConverterService { get; set; }

        #region IExportAirJobDetailPresenter Members

        /// <summary>
        /// Gets the view associated with this presenter
        /// </summary>
        public System.Windows.Forms.Control View
        {
            get { return AirJobDetailView as Control; }
        }

        /// <summary>
        /// Gets the command which looks up an origin airport
        /// </summary>
        public ICommand LookupOriginCommand { get; private set; }

        /// <summary>
        /// Gets the command which looks up a destination airport
        /// </summary>
        public ICommand LookupDestinationCommand { get; private set; }

        /// <summary>
        /// Gets the command which opens the consignee's account
        /// </summary>
        public ICommand ViewConsigneeCommand { get; private set; }

        /// <summary>
        /// Gets the command which opens the consignor's account
        /// </summary>
        public ICommand ViewConsignorCommand { get; private set; }

        /// <summary>
        /// Gets the command which opens the customer's account
        /// </summary>
        public ICommand ViewCustomerCommand { get; private set; }

        /// <summary>
        /// Gets the command which opens the dimensions view
        /// </summary>
        public ICommand EditDimensionsCommand { get; private set; }

        /// <summary>
        /// Gets the command which retries a get
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region IBaseAsynchronousDataViewPresenter Members

        /// <summary>
        /// Creates the commands used to retrieve data from the presenter.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = m_UnityContainer.SafeResolve<IDelegateCommandFactory>();

            if (commandFactory == null)
            {
                return;
            }

            LookupDestinationCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCommandHandler, "action://export/exportAirJob/lookuDestinationPort");
            LookupOriginCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginCommandHandler, "action://export/exportAirJob/lookupOriginPort");
            ViewConsigneeCommand = commandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/exportAirJob/viewConsignee");
            ViewConsignorCommand = commandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/exportAirJob/viewConsignorCommand");
            ViewCustomerCommand = commandFactory.CreateDelegateCommand<object>(ViewCustomerCommandHandler, "action://export/exportAirJob/viewCustomerCommand");
            EditDimensionsCommand = commandFactory.CreateDelegateCommand<object>(EditDimensionsCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            
        }

        /// <summary>
        /// A data retry command handler
        /// </summary>
        /// <param name="obj">A reference to an object; not used.</param>
        private void RetryCommandHandler(object obj)
        {
            GetEntityAsync();
        }
        
        /// <summary>
        /// Shows the chargeable volume dimensions view
        /// </summary>
        /// <param name="obj">A reference to an object; not used.</param>
        private void EditDimensionsCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IChargeableVolumePresenter>();

            object resultingChargeableVolume;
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

            var dialogResult = m_ModalDialogService.ShowDialog(presenter, out resultingChargeableVolume);

            var editedChargeableVolume = resultingChargeableVolume as IChargeableVolume;
            if (dialogResult != MessageDialogResult.OK || editedChargeableVolume == null)
            {
                return;
            }

            ChargeableVolume = editedChargeableVolume;

            if (RecordBeingEdited != null && RecordBeingEdited.GrossWeight.HasValue)
            {
                RecordBeingEdited.ChargeableWeight = Math.Max(ChargeableVolume.TotalChargeableWeight,
                                                              ChargeableVolume.TotalGrossWeight);
            }
            else if (ChargeableVolume.TotalChargeableWeight > decimal.Zero)
            {
                RecordBeingEdited.ChargeableWeight = ChargeableVolume.TotalChargeableWeight;
            }

            if (ChargeableVolume.TotalGrossWeight > decimal.Zero)
            {
                RecordBeingEdited.GrossWeight = Convert.ToDouble(ChargeableVolume.TotalGrossWeight);
            }

            AirJobDetailView.SetDimensionsHyperLinkCaption(Resources.ViewDimensionsCaption);
        }

        /// <summary>
        /// Handles the customer account event
        /// </summary>
        /// <param name="obj"> A reference to an object. Not Used.</param>
        private void ViewCustomerCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Customer);
        }

        /// <summary>
        /// Handles the consignor account event
        /// </summary>
        /// <param name="obj"> A reference to an object. Not Used.</param>
        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignor);
        }

        /// <summary>
        /// Handles the consignee account event
        /// </summary>
        /// <param name="obj"> A reference to an object. Not Used.</param>
        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignee);
        }

        /// <summary>
        /// Fires the event to view the <paramref name="account"/> specified
        /// </summary>
        /// <param name="account"> The account to view.</param>
        private void ViewAccount(Account account)
        {
            if (account == null || account.IsNullEntity || account.IsSingleUse)
            {
                return;
            }

            EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        /// <summary>
        /// Looks up the origin airport
        /// </summary>
        /// <param name="userInput">The text the user typed</param>
        private void LookupOriginCommandHandler(EventArgs<string> userInput)
        {
            string lookupUserInput = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var selectedOrigin = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
                {
                    {"LookupText", lookupUserInput},
                    {"Title", Resources.AirJobDetailPresenterOriginLookupCaption},
                    {"Description", Resources.AirJobDetailPresenterOriginLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", UnLocationQueries.GetAirportOfOriginForExportJob()},
                    {
                        "FilterColumns", new[]
                            {
                                EntityPropertyDescriptors.UnLocation.Code.Name, 
                                EntityPropertyDescriptors.UnLocation.Name_.Name
                            }
                    }
                });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedOrigin))
            {
                RecordBeingEdited.Origin = selectedOrigin;
            }
        }

        /// <summary>
        /// Lookups the destination port command handler
        /// </summary>
        /// <param name="userInput"> the user's input text</param>
        private void LookupDestinationCommandHandler(EventArgs<string> userInput)
        {
            string lookupUserInput = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var selectedDestination = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
                {
                    {"LookupText", lookupUserInput},
                    {"Title", Resources.AirJobDetailPresenterDestinationLookupCaption},
                    {"Description", Resources.AirJobDetailPresenterDestinationLookupDescription},
                    {"PersistenceController", PersistenceController},
                    {"RdbQuery", UnLocationQueries.GetAirportOfDestinationForExportJob()},
                    {
                        "FilterColumns", new[]
                            {
                                EntityPropertyDescriptors.UnLocation.Code.Name, 
                                EntityPropertyDescriptors.UnLocation.Name_.Name
                            }
                    }
                });

            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedDestination))
            {
                RecordBeingEdited.Destination = selectedDestination;
            }
        }
        #endregion

        /// <summary>
        /// Sets up the presenter.
        /// </summary>
        /// <param name="mainBindingSource">Controller's main binding source</param>
        /// <param name="persistenceController">Persistence Controller</param>
        public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            RecordBeingEdited = mainBindingSource[0] as JobHeader;

            AirJobDetailView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
                EntityPropertyDescriptors.JobHeader.CommunityTransitStatus, "listConverterService://communityTransitStatuses"));

            if (RecordBeingEdited != null)
            {
                AirJobDetailView.AddCommunityTransitCodeIfMissing(RecordBeingEdited.CommunityTransitStatus);
            }

            AirJobDetailView.ConfigureUserControls(m_UnityContainer, persistenceController);
            AirJobDetailView.SetBindingSource(mainBindingSource, persistenceController);

            if (RecordBeingEdited != null)
            {
                GetEntityAsync();
            }
        }

        /// <summary>
        /// Gets the updated entity asynchronously
        /// </summary>
        private void GetEntityAsync()
        {
            var getBackgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) =>
                {
                    var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(RecordBeingEdited.JobHeaderID);
                    arg.Result = m_JobServiceClient.GetChargeableVolume(identifier);
                },
                (obj, arg) =>
                {
                    if (arg.Error == null)
                    {
                        try
                        {
                            ChargeableVolume = arg.Result as IChargeableVolume;
                            AirJobDetailView.SetDimensionsHyperLinkCaption(ChargeableVolume == null
                                ? Resources.AddDimensionsCaption
                                : Resources.ViewDimensionsCaption);

                            if (ChargeableVolume == null)
                            {
                                ChargeableVolume = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableVolume>();
                                ChargeableVolume.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(RecordBeingEdited.JobHeaderID);
                            }
                            else if (!RecordBeingEdited.ChargeableWeight.HasValue)
                            {
                                RecordBeingEdited.ChargeableWeight = Math.Max(ChargeableVolume.TotalChargeableWeight,
                                                                              ChargeableVolume.TotalGrossWeight);
                            }

                            AirJobDetailView.IsBusy = false;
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

            AirJobDetailView.IsBusy = true;
            getBackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the error view
        /// </summary>
        /// <param name="ex">The exception that occurred</param>
        private void ShowErrorView(Exception ex)
        {
            m_Logger.Error(x => x.Message("An unexpected exception occurred when fetching chargeable volume").Exception(ex));
            AirJobDetailView.ShowError(Constants.ErrorCodes.JobFetchChargeableVolumeErrorCode, Resources.ExportJobDetailPresenterShowErrorViewActivity, Resources.ExportJobDetailPresenterShowErrorViewDetail, "Retry");
        }

        /// <summary>
        /// Sets the read only state of the specified control
        /// </summary>
        /// <param name="objectChanging">The name of the control which should be modified.</param>
        /// <param name="setReadOnly">True if read only, false otherwise</param>
        public void SetReadOnly(string objectChanging, bool setReadOnly)
        {
            AirJobDetailView.SetControlReadOnly("Origin", setReadOnly);
            AirJobDetailView.SetControlReadOnly("Destination", setReadOnly);
            AirJobDetailView.SetControlReadOnly("CtStatus", setReadOnly);
        }

        /// <summary>
        /// The host has been closed, do any clean up here
        /// </summary>
        public void HostClosed()
        {
            (AirJobDetailView as INotifyWindowClosed).HostClosed();
        }

        /// <summary>
        /// Validates the warnings.
        /// </summary>
        /// <returns>Always true</returns>
        public bool ValidateWarnings()
        {
            return true;
        }

        /// <summary>
        /// Gets the air job detail view.
        /// </summary>
        /// <value>The air job detail view.</value>
        protected IExportAirJobDetailView AirJobDetailView { get; private set; }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        /// <value>The event aggregator.</value>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the persistence controller.
        /// </summary>
        /// <value>The persistence controller.</value>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// Gets the lookup dialog service.
        /// </summary>
        /// <value>The lookup dialog service.</value>
        protected ILookupDialogService LookupDialogService { get; private set; }

        /// <summary>
        /// Gets the record being edited.
        /// </summary>
        /// <value>The record being edited.</value>
        protected JobHeader RecordBeingEdited { get; private set; }

        /// <summary>
        /// Gets the message box service
        /// </summary>
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Gets the chargeable volume being edited
        /// </summary>
        protected IChargeableVolume ChargeableVolume { get; private set; }
    }
}
