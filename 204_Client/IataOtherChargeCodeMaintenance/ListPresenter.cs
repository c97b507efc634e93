/*
 * Shows IATA other charge code summaries in a grid and keeps that grid in step with changes made
 * elsewhere. The constructor creates the commands and subscribes to the added, modified and
 * deleted events. LoadStaticDataList must then be called to build and bind the grid; it triggers
 * the first load. Every load fetches all summaries on a background worker and refills one shared
 * binding list, or shows an error view with a retry. Opening and creating items hands off to
 * editor presenters in the child-forms region. Deleting only publishes a request event. HostClosed
 * removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
    public class IataOtherChargeCodeMaintenanceListPresenter : IStaticDataListPresenter<IIataOtherChargeCodeSummary>
    {
        #region Fields
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<IIataOtherChargeCodeSummary> m_ListPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IErrorView m_ErrorView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// The three subscription tokens are kept so HostClosed can remove exactly the
        /// subscriptions this instance made.
        /// </summary>
        private SubscriptionToken m_IataOtherChargeCodeDeletedEventSubscriptionToken;
        private SubscriptionToken m_IataOtherChargeCodeAddedEventSubscriptionToken;
        /// <summary>
        /// The grid is bound to this one list instance for the presenter's lifetime. Each refresh
        /// clears and refills it in place rather than replacing the grid's data source.
        /// </summary>
        private readonly BindingList<IIataOtherChargeCodeSummary> m_BindingList;
        private SubscriptionToken m_IataOtherChargeCodeModifiedEventSubscriptionToken;
        /// <summary>
        /// Stays true until the first load succeeds. The grid is moved to its first row once, and
        /// later refreshes leave the current position alone. A failed first load leaves it true, so
        /// a successful retry still moves to the first row.
        /// </summary>
        private bool m_FirstLoading;
        #endregion

        #region Public Properties
        public IStaticDataListView<IIataOtherChargeCodeSummary> View { get; private set; }
        public ICommand NewItemCommand { get; private set; }
        public ICommand OpenItemCommand { get; private set; }
        public ICommand DeleteItemCommand { get; private set; }
        /// <summary>
        /// These two commands are not exposed; they are handed only to the grid (double-click) and
        /// to the error view (retry).
        /// </summary>
        private ICommand DoubleClickCommand { get; set; }
        private ICommand RetryCommand { get; set; } 
        #endregion

        #region Constructor

        public IataOtherChargeCodeMaintenanceListPresenter(
            IEventAggregator eventAggregator,
            IStaticDataListView<IIataOtherChargeCodeSummary> listView,
            ISequoiaEntityGridPresenter<IIataOtherChargeCodeSummary> listPresenter,
            IStaticDataPrivilegeProvider privilegeProvider,
            IMessageBoxService messageBoxService,
            IDelegateCommandFactory commandFactory,
            IErrorView errorView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer unityContainer,
            IRegionManager regionManager,
            ITransportationServiceClient transportationServiceClient)
        {
            m_EventAggregator = eventAggregator;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_BindingList = new BindingList<IIataOtherChargeCodeSummary>();
            m_TransportationServiceClient = transportationServiceClient;
            View = listView;
            m_FirstLoading = true;
            // CreateCommands has to run before the toolbar button is added, because
            // DeleteItemCommand is still null until then.
            CreateCommands(privilegeProvider, commandFactory);
            BindEvents();
            View.AddToolbarButton(Resources.DeleteCaption, Resources.bullet_cross, DeleteItemCommand);
            View.Presenter = this;
        }

        #endregion

        #region Public Methods

        public void LoadStaticDataList()
        {
            View.SetTitle(Resources.IataOtherChargeCodeSummaryPresenterTitle,
                          Resources.IataOtherChargeCodeSummaryPresenterDescription);

            // The grid layout is built from its named definition before the data source,
            // double-click command and context menu items are attached.
            m_ListPresenter.BuildGrid("grid://IataOtherChargeCodeMaintenanceStaticData");
            m_ListPresenter.DataSource = m_BindingList;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            m_ListPresenter.AddContextMenuItem("New", null, 10f, NewItemCommand);
            m_ListPresenter.AddContextMenuItem("Open", null, 20f, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem("Delete", null, 30f, DeleteItemCommand);
            // The grid is placed in the view right away, before any data arrives. RefreshData then
            // runs asynchronously and marks the grid busy until results come back.
            View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);
            RefreshData();
        } 
        #endregion

        #region Private Methods
        private void BindEvents()
        {
            m_IataOtherChargeCodeDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<IataOtherChargeCodeDeletedEvent>().Subscribe(IataOtherChargeCodeDeletedEventHandler);
            m_IataOtherChargeCodeAddedEventSubscriptionToken = m_EventAggregator.GetEvent<IataOtherChargeCodeAddedEvent>().Subscribe(IataOtherChargeCodeAddedEventHandler);
            m_IataOtherChargeCodeModifiedEventSubscriptionToken = m_EventAggregator.GetEvent<IataOtherChargeCodeModifiedEvent>().Subscribe(IataOtherChargeCodeModifiedEventHandler);
        }

        /// <summary>
        /// Each of the three change handlers ignores the identifier it receives and reloads the
        /// whole list from the service.
        /// </summary>
        private void IataOtherChargeCodeModifiedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();

        }

        private void IataOtherChargeCodeAddedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();

        }

        private void IataOtherChargeCodeDeletedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();
        }

        /// <summary>
        /// New, Open and Delete are created with a privilege key looked up for their action. Retry
        /// and double-click are created without one.
        /// </summary>
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider, IDelegateCommandFactory commandFactory)
        {
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.New));
            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.Open));
            DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.Delete));
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IIataOtherChargeCodeSummary>>(DoubleClickCommandHandler);
        }

        /// <summary>
        /// The rows passed in are ignored. Going through OpenItemCommand means double-click uses
        /// the grid's current selection and the same single-selection check as Open.
        /// </summary>
        private void DoubleClickCommandHandler(List<IIataOtherChargeCodeSummary> obj)
        {
            OpenItemCommand.Execute(null);
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        private void NewItemCommandHandler(object obj)
        {
            // The editor view is added without a name, so every New opens a separate editor that
            // OpenItemCommandHandler's lookup by URI will not find.
            var presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("presenter://iataOtherChargeCodeMaintenance");
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
            presenter.NewEntity();
        }

        private void OpenItemCommandHandler(object obj)
        {
            var selectedItems = m_ListPresenter.SelectedRows;
            // Exactly one row must be selected. With zero or several rows, an alert is shown and
            // nothing is opened.
            if (selectedItems.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.OpenIataOtherChargesSummaryCaption, Resources.UnableToOpenOpenIataOtherChargesSummary,Resources.SingleIataOtherChargeCodeShouldBeSelectedExplanation);
                return;
            }
            var presenterUri = String.Format("presenter://iataOtherChargeCodeMaintenance//{0}", selectedItems[0].Id);
            var region = m_RegionManager.Regions["region://childForms"];

            var presenterView = region.GetView(presenterUri);

            if (presenterView != null)
            {
                region.Activate(presenterView);
                return;
            }

            // When no editor exists for this item, a new one is resolved, registered in the region
            // under the Id-based name, and told to open the selected entity's identifier.
            var presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("presenter://iataOtherChargeCodeMaintenance");
            region.Add(presenter.View, presenterUri);
            presenter.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedItems[0]));
        }

        private void DeleteItemCommandHandler(object obj)
        {
            var selectedItems = m_ListPresenter.SelectedRows;
            if (selectedItems.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.DeleteMessageIataOtherChargeCode, Resources.UnableToDeleteIataOtherChargeCode, Resources.SingleIataOtherChargeCodeShouldBeSelectedExplanation);
                return;
            }
            // The list does not delete anything itself. It publishes a delete request with the
            // entity identifier. The grid only changes when an IataOtherChargeCodeDeletedEvent
            // comes back and triggers RefreshData.
            m_EventAggregator.GetEvent<DeleteIataOtherChargeCodeEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedItems[0]));
        }

        private void RefreshData()
        {
            // Busy is switched on before the background call. It is switched off only on the
            // success path below.
            m_ListPresenter.IsBusy = true;

            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(((sender, e) =>
            {
                // The service call runs in the worker's do-work delegate, and its return value is
                // passed to the completion delegate through e.Result.
                e.Result = m_TransportationServiceClient.GetIataOtherChargeCodeSummaries();
            }), ((sender, e) =>
            {
                // Any exception from reading or casting the result, or a null result reaching the
                // foreach, is caught below and turns into the error view. In that case the binding
                // list may be left cleared or partly filled.
                try
                {
                    var result = (IList<IIataOtherChargeCodeSummary>)e.Result;
                    // The list is rebuilt from scratch, so the grid shows exactly what the service
                    // returned this time, in the returned order.
                    m_BindingList.Clear();
                    foreach (var item in result)
                    {
                        m_BindingList.Add(item);
                    }
                    if (m_FirstLoading)
                    {
                        m_ListPresenter.MoveFirst();
                        m_FirstLoading = false;
                    }
                    m_ListPresenter.IsBusy = false;
                    // The grid is set back into the view so that an error view left by an earlier
                    // failed refresh is replaced once a load succeeds.
                    View.SetListView((System.Windows.Forms.Control)m_ListPresenter.View);
                }
                catch (Exception exc)
                {
                    // The error view gets a fixed activity name and code, the exception message,
                    // and RetryCommand, which simply calls RefreshData again. IsBusy is left true
                    // here until a later refresh succeeds.
                    m_ErrorView.ActivityName = "fetching data";
                    m_ErrorView.ErrorCode = "790006";
                    m_ErrorView.RetryCommand = RetryCommand;
                    m_ErrorView.ErrorMessage = exc.Message;

                    View.SetListView((System.Windows.Forms.Control)m_ErrorView);
                }
            }));

            // Starts the worker and returns at once; RefreshData does not wait for the data.
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Removes the three event subscriptions so the closed list stops reloading on changes,
        /// then forwards the close to the grid presenter.
        /// </summary>
        public void HostClosed()
        {
            if (m_IataOtherChargeCodeDeletedEventSubscriptionToken != null)
                m_EventAggregator.GetEvent<IataOtherChargeCodeDeletedEvent>().Unsubscribe(m_IataOtherChargeCodeDeletedEventSubscriptionToken);

            if (m_IataOtherChargeCodeAddedEventSubscriptionToken != null)
                m_EventAggregator.GetEvent<IataOtherChargeCodeAddedEvent>().Unsubscribe(m_IataOtherChargeCodeAddedEventSubscriptionToken);

            if (m_IataOtherChargeCodeModifiedEventSubscriptionToken != null)
                m_EventAggregator.GetEvent<IataOtherChargeCodeModifiedEvent>().Unsubscribe(m_IataOtherChargeCodeModifiedEventSubscriptionToken);

            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }
        }
        #endregion

    }
}
