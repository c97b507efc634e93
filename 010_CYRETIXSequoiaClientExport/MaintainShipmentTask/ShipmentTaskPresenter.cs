/*
 * Runs the shipment task panel of a job editor. It shows either a selection view for creating or
 * linking a shipment, or a read-only summary of the shipment already on the task. When the job is
 * assigned, OnDataSourceSet builds the three shipment commands with action names that match the
 * job type. If a shipment is already linked, it also attaches a validation behaviour to the
 * persistence controller. The command handlers check whether a shipment may be added, and some
 * save the job first, before publishing events or running the link lookup. SetView picks the view
 * from whether the task has a shipment, and HostClosed undoes the subscription made in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Export.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.MaintainShipmentTask
{
    public class ShipmentTaskPresenter : JobTaskPresenterBase, IShipmentTaskPresenter
    {
        /// <summary>
        /// One logger is shared by every instance and is keyed on the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType); 

        private Shipment m_Shipment;
        private BindingSource m_BindingSource;

        /// <summary>
        /// Set only in OnDataSourceSet when the task already has a shipment, so it can still be
        /// null when RemoveShipment checks it.
        /// </summary>
        private BusinessObjectValidationPersistenceBehaviour<Shipment> m_ShipmentValidationBehaviour;

        /// <summary>
        /// MessageBoxService and UnityContainer are static, so each newly constructed presenter
        /// replaces the values that every other instance reads.
        /// </summary>
        protected static IMessageBoxService MessageBoxService { get; set; }
        protected static IUnityContainer UnityContainer { get; set; }
        protected IRegionManager RegionManager { get; set; }
        protected IEventAggregator EventAggregator { get; private set; }

        // the job the task belongs to (the base holds it as an object)
        protected new JobHeader DataSource { get { return (JobHeader)base.DataSource; } }

        /// <summary>
        /// Inner presenter hosted in the summary view; ShowSummaryView sets it, and
        /// RefreshSummaryView and HostClosed reuse it.
        /// </summary>
        private IReadOnlyShipmentSummaryPresenter m_Presenter;
        /// <summary>
        /// Kept so HostClosed can remove the subscription made by BindEvents.
        /// </summary>
        private SubscriptionToken m_ShipmentNotSavedEventToken;

        public ICommand NewShipmentCommand { get; private set; }
        public ICommand AddToExistingShipmentCommand { get; private set; }
        public ICommand OpenShipmentCommand { get; set; }

        /// <summary>
        /// The constructor subscribes to ShipmentNotSavedEvent straight away, so this presenter
        /// receives that event until HostClosed runs.
        /// </summary>
        public ShipmentTaskPresenter(IMessageBoxService messageBoxService, IRegionManager regionManager,
                                     IEventAggregator eventAggregator, IUnityContainer unityContainer)
        {
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            UnityContainer = unityContainer;
            EventAggregator = eventAggregator;
            TaskName = "jobTask://shipment";
            BindEvents();
        }

        /// <summary>
        /// Air and ocean export are compared against job-type rows fetched through the job's own
        /// persistence manager, and every other job type falls through to the road commands.
        /// </summary>
        protected override void OnDataSourceSet()
        {
            if(DataSource.JobType == JobTypeDataRow.AirExport(DataSource.PersistenceManager))
            {
                CreateExportAirCommands();
            }
            else if(DataSource.JobType == JobTypeDataRow.OceanExport(DataSource.PersistenceManager))
            {
                CreateOceanExportCommands();
            }
            else
            {
                CreateRoadExportCommands();
            }

            // With no shipment on the task yet, the commands exist but no validation behaviour is
            // attached.
            if (Task.Shipment.IsBusinessObjectNull())
            {
                return;
            }

            m_ShipmentValidationBehaviour = new BusinessObjectValidationPersistenceBehaviour<Shipment>();
            PersistenceController.Behaviours.Attach(m_ShipmentValidationBehaviour);
        }

        private void BindEvents()
        {
            m_ShipmentNotSavedEventToken = EventAggregator.GetEvent<ShipmentNotSavedEvent>().Subscribe(ShipmentNotSavedHandler);
        }

        /// <summary>
        /// Re-enables the selection view's controls, which NewShipmentCommandHandler disables after
        /// publishing a create request.
        /// </summary>
        private void ShipmentNotSavedHandler(IEntityIdentifier jobHeaderIdentifier)
        {
            var jobHeader = (JobHeader)DataSource;
            // A job row detached from its table is skipped before its ID is read.
            if(jobHeader.RowState == DataRowState.Detached)
            {
                return;   
            }

            // Events raised for other jobs are ignored by comparing this job's ID with the
            // identifier's Id.
            if(jobHeader.JobHeaderID != jobHeaderIdentifier.Id)
            {
                return;
            }
            (View as ICreateShipmentLinkTaskView)?.EnableControls(true);
        }

        private void CreateRoadExportCommands()
        {
            // If the factory resolves to null, the method returns and the three command properties
            // keep whatever values they had before.
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            // Road jobs are given the same ocean action names as CreateOceanExportCommands.
            NewShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewShipmentCommandHandler,
                                                                                  "action://export/exportModule/createExportOceanShipment");

            AddToExistingShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddToExistingShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/addExportOceanShipment");

            OpenShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/openExportOceanShipment");

        }
        private void CreateOceanExportCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            NewShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewShipmentCommandHandler,
                                                                                  "action://export/exportModule/createExportOceanShipment");

            AddToExistingShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddToExistingShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/addExportOceanShipment");

            OpenShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/openExportOceanShipment");

        }

        private void CreateExportAirCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (delegateCommandFactory == null)
            {
                return;
            }

            // Air jobs get the air variants of the same three actions.
            NewShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewShipmentCommandHandler,
                                                                                  "action://export/exportModule/createExportAirShipment");

            AddToExistingShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddToExistingShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/addExportAirShipment");

            OpenShipmentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenShipmentCommandHandler,
                                                                                  "action://export/consolidationEditor/openExportAirShipment");

        }

        /// <summary>
        /// This handler runs validation without calling SaveJob first, unlike the other two
        /// handlers, and passes RefreshJobEditor to the link lookup as a callback.
        /// </summary>
        private void AddToExistingShipmentCommandHandler(object obj)
        {
            IEnumerable<IFailedValidationResult> results = DataSource.CanAddShipment();
            IValidationDialogService validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            // It goes on only when the dialog service resolves and CheckAndNotify returns true; a
            // null service also stops it.
            if (validationDialogService == null || !validationDialogService.CheckAndNotify(results, Resources.UnableToAddShipmentCaption))
            {
                return;
            }
            
             UnityContainer.Resolve<LinkJobToShipment>().LookupAndLink(DataSource as JobHeader, PersistenceController, RefreshJobEditor);
        }

        private void NewShipmentCommandHandler(object obj)
        {
            // A failed save ends the handler before any validation or event.
            if(!SaveJob())
            {
                return;
            }

            IEnumerable<IFailedValidationResult> results = DataSource.CanAddShipment();
            IValidationDialogService validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null || !validationDialogService.CheckAndNotify(results, Resources.UnableToAddShipmentCaption))
            {
                return;
            }

            // The job itself is the event payload, and the controls stay disabled until a matching
            // ShipmentNotSavedEvent re-enables them.
            EventAggregator.GetEvent<CreateShipmentEvent>().Publish(DataSource);
            (View as ICreateShipmentLinkTaskView)?.EnableControls(false);
        }

        private void OpenShipmentCommandHandler(object obj)
        {
            if (!SaveJob())
            {
                return;
            }
             
            // Unlike the create path, this publishes the task's shipment rather than the job and
            // runs no add-shipment validation.
            EventAggregator.GetEvent<OpenShipmentEvent>().Publish(Task.Shipment);
        }

        public override void RemoveTask()
        {
        }

        public override void RefreshView()
        {
            // A null Task is treated as not complete.
            bool isComplete = false;
            if (Task != null)
            {
                isComplete = Task.IsCompleted;
            }

            SetView(isComplete);
        }

        protected override void SetView(bool isComplete)
        {
            // The summary view needs both a job and a shipment on the task; if either is missing,
            // the selection view is shown.
            if (DataSource != null && !Task.Shipment.IsBusinessObjectNull())
            {
                ShowSummaryView(isComplete);
            }
            else
            {
                ShowSelectionView();
            }
        }

        private void ShowSelectionView()
        {
            // If the selection view is already current, it is kept instead of resolved again.
            if (View is ICreateShipmentLinkTaskView)
            {
                return;
            }

            ICreateShipmentLinkTaskView view = UnityContainer.Resolve<ICreateShipmentLinkTaskView>();
            view.SetPresenter(this, DataSource);
            View = view as Control;
            if (View != null)
            {
                // Tab order follows the task's display order, which ShowSummaryView also uses for
                // the host.
                View.TabIndex = Task.DisplayOrder;
            }
        }

        private void ShowSummaryView(bool isComplete)
        {
            // An existing summary host is reused and only refreshed, so the inner presenter is
            // resolved only once per host.
            if (View is ShipmentSummaryHostView)
            {
                RefreshSummaryView(isComplete);
                return;
            }

            m_Shipment = Task.Shipment;

            var host = new ShipmentSummaryHostView { Presenter = this };

            // If this resolves to null, the new host is dropped and View keeps its previous
            // control.
            m_Presenter = UnityContainer.SafeResolve<IReadOnlyShipmentSummaryPresenter>();
            if (m_Presenter == null)
            {
                return;
            }

            m_Presenter.SetBindingSource(m_Shipment);

            host.SetIsComplete(isComplete);
            host.SetControlToHost(m_Presenter.View as Control);
            host.TabIndex = Task.DisplayOrder;
            View = host;
        }

        private void RefreshSummaryView(bool isComplete)
        {
            ((ShipmentSummaryHostView)View).SetIsComplete(isComplete);

            // The shipment is fetched again from the data source with OverwriteChanges, so cached
            // edits give way to stored values. If the job has lost its shipment reference, the
            // task's shipment ID is used and the result is set back on the job. When the query
            // returns no rows, the [0] index throws ArgumentOutOfRangeException.
            try
            {
                if (DataSource.Shipment.IsBusinessObjectNull())
                {
                    m_Shipment = PersistenceController.FetchEntities<Shipment>(ShipmentQueries.GetShipmentById(Task.Shipment.ShipmentID), new QueryStrategy(FetchStrategy.DataSourceThenCache, MergeStrategy.OverwriteChanges))[0];
                    DataSource.Shipment = m_Shipment;
                }
                else
                {
                    m_Shipment = PersistenceController.FetchEntities<Shipment>(ShipmentQueries.GetShipmentById(DataSource.Shipment.ShipmentID), new QueryStrategy(FetchStrategy.DataSourceThenCache, MergeStrategy.OverwriteChanges))[0];
                }

            }
            catch (ArgumentOutOfRangeException ex)
            {
                // The empty-result case is logged at fatal level and an error alert is shown; the
                // exception is then rethrown, so the caller still receives it and the rebind below
                // does not run.
                Logger.Fatal(x => x.Message("Ref #19897 - The following exception has occured and we are attempting to get user feedback.").Exception(ex));
                MessageBoxService.Alert("A Fatal Error has Occured",
                                        "Important: Ref #19897 ", "Please contact the CYRETIX Helpdesk on 01632 960000 quoting the above reference. Your feedback on when this error occurred would be highly appreciated and allow us to diagnose the problem.",
                                        DialogIcon.Error);
                throw;
            }
            // The inner presenter is bound to the freshly fetched instance rather than the one
            // captured when the host was built.
            m_Presenter.SetBindingSource(m_Shipment);
        }

        /// <summary>
        /// Does nothing when the job has no shipment.
        /// </summary>
        public void RemoveShipment()
        {
            if (DataSource.Shipment.IsBusinessObjectNull())
            {
                return;
            }

            // The validation behaviour is detached before unlinking, but only if OnDataSourceSet
            // created one.
            if (m_ShipmentValidationBehaviour != null)
            {
                PersistenceController.Behaviours.Detach(m_ShipmentValidationBehaviour);
            }
            
            // A shipment still in the Added row state switches the panel straight back to the
            // selection view, before the unlink runs.
            if(DataSource.Shipment.RowState == DataRowState.Added)
            {
                ShowSelectionView();
            }

            // The unlink manager receives RefreshJobEditor as a callback and is told the
            // direction, shipment from job.
            UnityContainer.Resolve<IUnlinkJobFromShipmentManager>().UnLinkShipment(DataSource, PersistenceController, RefreshJobEditor, UnlinkJobFromShipmentDirection.UnlinkShipmentFromJob);
        }

        /// <summary>
        /// Unsubscribing here pairs with BindEvents in the constructor; the inner presenter is
        /// closed only if a summary view was ever built.
        /// </summary>
        public override void HostClosed()
        {
            EventAggregator.GetEvent<ShipmentNotSavedEvent>().Unsubscribe(m_ShipmentNotSavedEventToken);
            m_Presenter?.HostClosed();
        }
    }
}
