/*
 * Presents the list of drivers in a grid and keeps it in step with driver add and delete events.
 * The constructor creates the privilege-keyed commands, subscribes to the events and adds the
 * Delete toolbar button. LoadStaticDataList then builds and wires the grid and starts the first
 * load. Each load fetches driver summaries on a background worker and refills one shared
 * BindingList that the grid is bound to. Open and New show driver editors in the child forms
 * region, and Delete only publishes a request event. HostClosed removes the subscriptions.
 */
namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    using System;
    using System.ComponentModel;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Enums;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Transportation.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class DriverListPresenter : IStaticDataListPresenter<IDriverDetailSummary>
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<IDriverDetailSummary> m_ListPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IErrorView m_ErrorView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegion m_ChildFormsRegion;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// Tokens are kept so HostClosed can remove both subscriptions.
        /// </summary>
        private SubscriptionToken m_DriverDeletedEventSubscriptionToken;
        private SubscriptionToken m_DriverAddedEventSubscriptionToken;
        /// <summary>
        /// Stays true until the first load succeeds, so only that load moves the grid to its first
        /// row. A failed first load leaves it true, so a retry still moves to the first row.
        /// </summary>
        private bool m_FirstLoading;
        /// <summary>
        /// This one instance is the grid's DataSource for the presenter's lifetime. Refreshes clear
        /// and refill it rather than replacing it, so the grid binding never needs to be
        /// reassigned.
        /// </summary>
        private readonly BindingList<IDriverDetailSummary> m_DriverDetails = new BindingList<IDriverDetailSummary>();

        public IStaticDataListView<IDriverDetailSummary> View { get; private set; }
        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        public ICommand DeleteItemCommand { get; private set; }
        private ICommand DoubleClickCommand { get; set; }
        private ICommand RetryCommand { get; set; }

        public DriverListPresenter(
            IStaticDataListView<IDriverDetailSummary> listView,
            IEventAggregator eventAggregator,
            ISequoiaEntityGridPresenter<IDriverDetailSummary> listPresenter,
            IStaticDataPrivilegeProvider privilegeProvider,
            IRegionManager regionManager,
            IMessageBoxService messageBoxService,
            IDelegateCommandFactory commandFactory,
            IErrorView errorView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer unityContainer,
            ITransportationServiceClient transportationServiceClient)
        {
            // The child forms region is where both new and opened driver editors are placed.
            m_ChildFormsRegion = regionManager.Regions["region://childForms"];
            m_EventAggregator = eventAggregator;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_FirstLoading = true;
            m_TransportationServiceClient = transportationServiceClient;

            View = listView;

            // Commands must exist before the toolbar button below takes DeleteItemCommand and
            // before LoadStaticDataList hands them to the grid.
            CreateCommands(privilegeProvider, commandFactory);
            BindEvents();

            View.AddToolbarButton(Properties.Resources.DeleteCaption, Properties.Resources.bullet_cross, DeleteItemCommand);

            View.Presenter = this;
        }

        public void LoadStaticDataList()
        {
            View.SetTitle(Properties.Resources.DriverListPresenterTitle, Properties.Resources.DriverListPresenterDescription);

            // The grid is built first so the data source, double-click command and context menu
            // items are attached to the built grid.
            m_ListPresenter.BuildGrid("grid://driverListGridBuilder");

            m_ListPresenter.DataSource = m_DriverDetails;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            
            // The context menu reuses the same command objects as the toolbar and double-click, so
            // it shares their privilege keys and selection checks.
            m_ListPresenter.AddContextMenuItem("New", null, 10, NewItemCommand);
            m_ListPresenter.AddContextMenuItem("Open", null, 20, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem("Delete", null, 30, DeleteItemCommand);

            // The grid is placed in the view before data arrives, and RefreshData marks it busy
            // while loading.
            View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);

            RefreshData();
        }


        private void BindEvents()
        {
            // Both handlers ignore the event payload and reload the whole list from the service.
            m_DriverDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<DriverDeletedEvent>()
                .Subscribe(DriverDeletedEventHandler);

            m_DriverAddedEventSubscriptionToken = m_EventAggregator.GetEvent<DriverAddedEvent>()
                .Subscribe(DriverAddedEventHandler);
        }

        private void DriverAddedEventHandler(object driverToAdd)
        {
            RefreshData();
        }

        private void DriverDeletedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();
        }

        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider, IDelegateCommandFactory commandFactory)
        {
            // New, Open and Delete each carry a privilege action key for driver summaries, while
            // Retry and DoubleClick are created without one.
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler,
                         privilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.New));
            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler,
                           privilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.Open));
            DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler,
                         privilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.Delete));
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = commandFactory.CreateDelegateCommand<System.Collections.Generic.List<IDriverDetailSummary>>(DoubleClickCommandHandler);
        }

        /// <summary>
        /// The row list passed by the grid is ignored. OpenItemCommand rereads the selection
        /// itself, so double-click follows the same single-row rule as Open.
        /// </summary>
        private void DoubleClickCommandHandler(System.Collections.Generic.List<IDriverDetailSummary> obj)
        {
            OpenItemCommand.Execute(null);
        }

        /// <summary>
        /// Given to the error view when a load fails, so the user can rerun the load.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        private void DeleteItemCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            // Exactly one selected row is required, and zero or several rows only show an alert.
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.DeleteDriverCaption, Properties.Resources.UnableToDeleteDriverMessage, 
                        Properties.Resources.SingleDriverShouldBeSelectedExplanation);
                return;
            }

            // No deletion happens here. The request goes out as an entity identifier, and the list
            // reloads only when a DriverDeletedEvent arrives.
            m_EventAggregator.GetEvent<DeleteDriverEvent>()
                             .Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRows[0]));
        }

        private void OpenItemCommandHandler(object obj)
        {
            var selectedRows = m_ListPresenter.SelectedRows;

            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.OpenDriverCaption, Properties.Resources.UnableToOpenDriverMessage, 
                        Properties.Resources.SingleDriverShouldBeSelectedExplanation);
                return;
            }

            
            var childFormName = string.Format("view://driverEditor//{0}", selectedRows[0].Id);
            var existingView = m_ChildFormsRegion.GetView(childFormName);

            if (existingView != null)
            {
                m_ChildFormsRegion.Activate(existingView);
            }
            else
            {
                var presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://driverDetail");

                // The view is added under the name before the entity is opened, so a later Open of
                // this driver finds it through GetView.
                m_ChildFormsRegion.Add(presenter.View, childFormName);
                presenter.OpenEntity(selectedRows[0]);
            }

        }

        private void NewItemCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://driverDetail");
            // Added without a name, so each New makes a separate editor that GetView cannot find.
            m_ChildFormsRegion.Add(presenter.View);
            presenter.NewEntity();
        }

        private void RefreshData()
        {
            // Busy is cleared only on the success path. On failure the error view replaces the
            // grid instead.
            m_ListPresenter.IsBusy = true;

            // The service call runs in the worker's work delegate and hands its list through
            // e.Result to the completion delegate, which fills the list.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                    (obj, e) => e.Result = m_TransportationServiceClient.GetDrivers(),
                    (obj, e) =>
                    {
                        try
                        {
                            // The cast expects an IList of driver summaries. A different result
                            // type throws and lands in the catch.
                            var driverDetails = (System.Collections.Generic.IList<IDriverDetailSummary>)e.Result;

                            m_DriverDetails.Clear();
                            foreach (var driverDetail in driverDetails)
                            {
                                m_DriverDetails.Add(driverDetail);
                            }

                            // Puts the grid back in the view, replacing an error view left by an
                            // earlier failed load.
                            View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);

                            if (m_FirstLoading)
                            {
                                m_ListPresenter.MoveFirst();
                                m_FirstLoading = false;
                            }

                            m_ListPresenter.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // The activity name and error code are fixed strings, and only the
                            // exception message varies.
                            m_ErrorView.ActivityName = "fetching data";
                            m_ErrorView.ErrorCode = "790000";
                            m_ErrorView.RetryCommand = RetryCommand;
                            m_ErrorView.ErrorMessage = ex.Message;
                            View.SetListView((System.Windows.Forms.Control)m_ErrorView);
                        }
                    });

            backgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Unsubscribing stops later add or delete events from reloading a list whose host is
        /// closed. The grid presenter is then told to close too.
        /// </summary>
        public void HostClosed()
        {
            if (m_DriverDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DriverDeletedEvent>().Unsubscribe(m_DriverDeletedEventSubscriptionToken);
            }

            if (m_DriverAddedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DriverAddedEvent>().Unsubscribe(m_DriverAddedEventSubscriptionToken);
            }

            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }
        }
    }
}
