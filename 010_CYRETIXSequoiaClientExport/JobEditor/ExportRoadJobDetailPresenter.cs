/*
 * Backs the road export job detail view. SetupPresenter takes the JobHeader being edited from the
 * first item of a binding source, wires the view, and starts a background fetch of that job's
 * chargeable volume from the job service. When the fetch completes, the volume is stored, or a new
 * empty one parented to the job is created, and the dimensions link caption is set. The dimensions
 * command edits that stored volume in a modal dialog and writes the resulting weights back to the
 * job header. The other commands run origin and destination port lookups, open accounts, and retry
 * a failed fetch. SetupPresenter must run before any command that reads RecordBeingEdited or
 * PersistenceController.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Export.Constants;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using System.ComponentModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    public class ExportRoadJobDetailPresenter : IExportRoadJobDetailPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IModalDialogService m_ModalDialogService;

        public ExportRoadJobDetailPresenter(IUnityContainer unityContainer,
                                              ILookupDialogService lookupDialogService,
                                              IExportRoadJobDetailView roadJobDetailView,
                                              IEventAggregator eventAggregator,
                                              IEventPublicationService eventPublicationService,
                                              IListConverterService listConverterService,
                                              IJobServiceClient jobServiceClient,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IModalDialogService modalDialogService,
                                              IMessageBoxService messageBoxService)
        {
            // Commands are created before the view is handed this presenter, so they are already
            // set if the view reads them at that point.
            m_UnityContainer = unityContainer;
            LookupDialogService = lookupDialogService;
            RoadJobDetailView = roadJobDetailView;
            EventAggregator = eventAggregator;
            EventPublicationService = eventPublicationService;
            ListConverterService = listConverterService;
            m_JobServiceClient = jobServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ModalDialogService = modalDialogService;
            MessageBoxService = messageBoxService;

            CreateCommands();
            RoadJobDetailView.Presenter = this;
        }

        void CreateCommands()
        {
            var commandFactory = m_UnityContainer.SafeResolve<IDelegateCommandFactory>();
            
            // If no factory is resolved, every command property stays null.
            if (commandFactory == null) return;

            // The action URIs are handed to the factory with each handler; the dimensions and
            // retry commands are created without one.
            LookupDestinationCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCommandHandler, "action://export/exportOceanJob/lookuDestinationPort");
            LookupOriginCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginCommandHandler, "action://export/exportOceanJob/lookupOriginPort");
            ViewConsigneeCommand = commandFactory.CreateDelegateCommand<object>(ViewConsigneeCommandHandler, "action://export/exportOceanJob/viewConsignee");
            ViewConsignorCommand = commandFactory.CreateDelegateCommand<object>(ViewConsignorCommandHandler, "action://export/exportOceanJob/viewConsignorCommand");
            ViewCustomerCommand = commandFactory.CreateDelegateCommand<object>(ViewCustomerCommandHandler, "action://export/exportOceanJob/viewCustomerCommand");
            EditDimensionsCommand = commandFactory.CreateDelegateCommand<object>(EditDimensionsCommandHandler);
            RetryCommand = commandFactory.CreateDelegateCommand<Object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Starts the same background chargeable volume fetch that SetupPresenter starts, with
            // a new worker.
            GetEntityAsync();
        }

        private void EditDimensionsCommandHandler(object obj)
        {
            var chargeableVolumePresenter = m_UnityContainer.Resolve<IChargeableVolumePresenter>();

            object userDialog;

            try
            {
                // A null Packages count becomes 0 pieces. If this setup throws, the error is
                // logged and alerted and the dialog is never shown.
                ChargeableVolume.TotalJobPieces = RecordBeingEdited.Packages ?? 0;
                chargeableVolumePresenter.SetChargeableVolume(ChargeableVolume);
            }
            catch (Exception e)
            {
				m_Logger.Error(x=>x.Message("An unexpected exception occured on SetChargeableVolume").Exception(e));

                MessageBoxService.Alert(Resources.DimensionsSetupErrorCaption,
                                Resources.DimensionsSetupErrorMessage, Resources.DimensionsSetupErrorText);

                return;
            }
            

            // The dialog returns both the button result and the edited volume through the out
            // parameter.
            var result = m_ModalDialogService.ShowDialog(chargeableVolumePresenter, out userDialog);

            var editedChargeableVolume = userDialog as IChargeableVolume;

            // A result other than Ok, or a returned object that is not an IChargeableVolume,
            // leaves the stored volume and the job untouched.
            if (result != MessageDialogResult.Ok || editedChargeableVolume == null) return;

            ChargeableVolume = editedChargeableVolume;

            // This test sees the job's gross weight before the update further down. With
            // chargeable 120 and gross 150, the job's chargeable weight becomes 150.
            if (RecordBeingEdited != null && RecordBeingEdited.GrossWeight.HasValue)
            {
                RecordBeingEdited.ChargeableWeight =
                    Math.Max(ChargeableVolume.TotalChargeableWeight, ChargeableVolume.TotalGrossWeight);
            }
            else if (ChargeableVolume.TotalChargeableWeight > 0) // sequoia 441
            {
                // Only a positive chargeable total is written here, so a zero total keeps the
                // job's existing value.
                RecordBeingEdited.ChargeableWeight = ChargeableVolume.TotalChargeableWeight;
            }

            if (ChargeableVolume.TotalGrossWeight > 0) // sequoia 441
            {
                // The gross weight is overwritten only when the dialog total is positive.
                RecordBeingEdited.GrossWeight = Convert.ToDouble(ChargeableVolume.TotalGrossWeight);
            }

            // Once dimensions have been saved, the link reads as view rather than add.
            RoadJobDetailView.SetDimensionsHyperLinkCaption(Resources.ViewDimensionsCaption);
        }

        private void ViewCustomerCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Customer);
        }

        private void ViewConsignorCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignor);
        }

        private void ViewConsigneeCommandHandler(object obj)
        {
            ViewAccount(RecordBeingEdited.Consignee);
        }

        private void ViewAccount(Account account)
        {
            // Null, null-entity and single-use accounts are ignored. Any other account is
            // published in an open-account event.
            if (account == null
                || account.IsNullEntity
                || account.IsSingleUse) return;

            EventPublicationService.PublishEvent("event://crm/openAccount", account);
        }

        private void LookupOriginCommandHandler(EventArgs<string> userInput)
        {
            // Null or empty typed text becomes an empty lookup string.
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var lookupService = LookupDialogService;
            // Origin choices are limited by the UK ocean port query and filtered on code and name.
            // PersistenceController is null until SetupPresenter runs.
            var unlocation = lookupService.Lookup<UnLocation>(null, new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "Title", Resources.AirJobDetailPresenterOriginLookupCaption },
                { "Description", Resources.AirJobDetailPresenterOriginLookupDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", UnLocationQueries.GetUkOceanPorts() },
                { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                { "FilterColumns", new[] { EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
            });

            // A null business object, such as from a cancelled lookup, leaves Origin unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(unlocation)) return;

            RecordBeingEdited.Origin = unlocation;
        }

        private void LookupDestinationCommandHandler(EventArgs<string> userInput)
        {
            var lookupText = string.IsNullOrEmpty(userInput.Data) ? string.Empty : userInput.Data;

            var lookupService = LookupDialogService;
            // Destination choices come from the non-UK ocean port query, the reverse of the origin
            // lookup.
            var unlocation = lookupService.Lookup<UnLocation>(null, new Dictionary<string, object>
            {
                { "LookupText", lookupText },
                { "Title", Resources.AirJobDetailPresenterDestinationLookupCaption },
                { "Description", Resources.AirJobDetailPresenterDestinationLookupDescription },
                { "PersistenceController", PersistenceController },
                { "RdbQuery", UnLocationQueries.GetNonUkOceanPorts() },
                { "GridBuilderName", "grid://UnLocationLookupCodeGrid" },
                { "FilterColumns", new[] {EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name } }
            });

            // A null business object leaves Destination unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(unlocation)) return;

            RecordBeingEdited.Destination = unlocation;
        }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IExportRoadJobDetailView RoadJobDetailView { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected IListConverterService ListConverterService { get; set; }

        public IEventPublicationService EventPublicationService { get; set; }

        /// <summary>
        /// Set only by SetupPresenter.
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }

        /// <summary>
        /// This is null when the first binding source item is not a JobHeader.
        /// </summary>
        protected JobHeader RecordBeingEdited { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// Null until the first fetch completes, and replaced whenever the dimensions dialog
        /// returns Ok.
        /// </summary>
        protected IChargeableVolume ChargeableVolume { get; private set; }

        public void SetupPresenter(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            PersistenceController = persistenceController;

            // The binding source must hold at least one item.
            RecordBeingEdited = mainBindingSource[0] as JobHeader;

            // The list builder is applied before the record's own transit status is added. This
            // keeps its current value in the list even when the builder does not supply it.
            RoadJobDetailView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, EntityPropertyDescriptors.JobHeader.CommunityTransitStatus, "listConverterService://communityTransitStatuses"));

            if(RecordBeingEdited != null)
                RoadJobDetailView.AddCommunityTransitCodeIfMissing(RecordBeingEdited.CommunityTransitStatus);

            // Controls are configured before binding, and the fetch starts only after both steps.
            RoadJobDetailView.ConfigureUserControls(m_UnityContainer, persistenceController);

            RoadJobDetailView.SetBindingSource(mainBindingSource, persistenceController);

            //Call the background thread to get the chargeable volume
            if (RecordBeingEdited != null)
                GetEntityAsync();
        }

        private void GetEntityAsync()
        {
            // Each call builds its own worker. The worker runs DoWork, then passes its result or
            // error to WorkCompleted.
            var backGroundWorker = new WrappedBackgroundWorkerProvider();
            var worker = backGroundWorker.GetBackgroundWorker(DoWork, WorkCompleted);
            worker.RunWorkerAsync();
        }

        void DoWork(object obj, DoWorkEventArgs arg)
        {
            // The job's identifier is rebuilt from JobHeaderID. An exception thrown here reaches
            // WorkCompleted as arg.Error.
            var entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(RecordBeingEdited.JobHeaderID);
            arg.Result = m_JobServiceClient.GetChargeableVolume(entityIdentifier);
        }

        void WorkCompleted(object obj, RunWorkerCompletedEventArgs arg)
        {
            // Fetch errors skip all state changes and go to the error view.
            if (arg.Error != null)
                ShowErrorView(arg.Error);
            else
            {
                try
                {
                    // A result that is not an IChargeableVolume is treated the same as no volume.
                    ChargeableVolume = arg.Result as IChargeableVolume;

                    RoadJobDetailView.SetDimensionsHyperLinkCaption(ChargeableVolume == null
                                                                      ? Resources.AddDimensionsCaption
                                                                      : Resources.ViewDimensionsCaption);

                    if (ChargeableVolume == null)
                    {
                        // With no stored volume, a new empty one is parented to this job, so the
                        // dimensions command always has something to edit.
                        ChargeableVolume = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableVolume>();
                        ChargeableVolume.Parent =
                            m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(
                                RecordBeingEdited.JobHeaderID);
                    }
                    else
                    {
                        // An existing volume fills the chargeable weight only when the job has
                        // none. For example, totals of 80 chargeable and 95 gross give 95.
                        if (!RecordBeingEdited.ChargeableWeight.HasValue)
                        {
                            RecordBeingEdited.ChargeableWeight =
                                Math.Max(ChargeableVolume.TotalChargeableWeight,
                                      ChargeableVolume.TotalGrossWeight);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions raised while applying the result are reported the same way as
                    // fetch errors.
                    ShowErrorView(ex);
                }
            }
        }

        private void ShowErrorView(Exception ex)
        {
            m_Logger.Error(x => x.Message("An unexpected exception occurred when fetching chargeable volume").Exception(ex));

            // Shows the chargeable volume error code with activity and detail texts, and offers a
            // "Retry" option.
            RoadJobDetailView.ShowError(ErrorCodes.JobFetchChargeableVolumeErrorCode,
                                        Resources.ExportJobDetailPresenterShowErrorViewActivity,
                                        Resources.ExportJobDetailPresenterShowErrorViewDetail,
                                        "Retry");
        }

        public void SetReadOnly(string objectChanging, bool setReadOnly)
        {
            // The three controls named Origin, Destination and CtStatus are toggled together to
            // the same state.
            RoadJobDetailView.SetControlReadOnly("Origin", setReadOnly);
            RoadJobDetailView.SetControlReadOnly("Destination", setReadOnly);
            RoadJobDetailView.SetControlReadOnly("CtStatus", setReadOnly);
        }

        public Control View
        {
            // This is null if the view is not a Control.
            get { return RoadJobDetailView as Control; }
        }

        public ICommand LookupOriginCommand { get; private set; }

        public ICommand LookupDestinationCommand { get; private set; }

        public ICommand ViewConsigneeCommand { get; private set; }

        public ICommand ViewConsignorCommand { get; private set; }

        public ICommand ViewCustomerCommand { get; private set; }

        public ICommand EditDimensionsCommand { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public void HostClosed()
        {
            ((INotifyWindowClosed)RoadJobDetailView).HostClosed();
        }

        public bool ValidateWarnings()
        {
            // No warnings are checked; this always reports success.
            return true;
        }
        
        /// <summary>
        /// A single logger is shared by all instances and named after the declaring type.
        /// </summary>
        private static readonly ILoggingService m_Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
