/*
 * Shows air waybill text entities in a grid inside a static-data pop up, with New, Open and Delete
 * commands and a retry path after a failed load. The constructor creates the commands with
 * privilege keys, subscribes to deleted and saved events and adds a toolbar delete button.
 * LoadStaticDataList then builds the grid and starts the first fetch. Each refresh calls the
 * service on a background worker and refills one shared binding list that the grid uses as its
 * data source. Delete only publishes a request event; the list reloads when a deleted or saved
 * event arrives, and HostClosed removes both subscriptions.
 */
namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Enums;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Transportation.Events;
    using CYRETIX.Sequoia.Client.Transportation.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Common.Domain.Entities;

    using IEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;

    /// <summary>
    /// List Presenter for Air Waybill Text pop up window
    /// </summary>
    public class AirWaybillTextListPresenter : IStaticDataListPresenter<IAirWaybillText>
    {
        #region Private Fields

        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<IAirWaybillText> m_ListPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IErrorView m_ErrorView;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegionManager m_RegionManager;
        private readonly ITransportationServiceClient m_TransportationServiceClient;

        /// <summary>
        /// Kept so HostClosed can unsubscribe the handler, which would otherwise keep reloading
        /// after the window closes.
        /// </summary>
        private SubscriptionToken m_AirWaybillTextDeletedEventSubscriptionToken;
        /// <summary>
        /// One instance is made in the constructor and handed to the grid as its data source.
        /// RefreshData clears and refills it in place, so the grid's binding never has to be
        /// replaced.
        /// </summary>
        private readonly System.ComponentModel.BindingList<IAirWaybillText> m_BindingList;

        private SubscriptionToken m_AirWaybillTextModifiedEventSubscriptionToken;
        /// <summary>
        /// True until the first successful refresh, so MoveFirst runs on the initial load only;
        /// event-driven reloads later do not call it.
        /// </summary>
        private bool m_FirstLoading;


        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Constructor for List Presenter for Air Waybill Text pop up window
        /// </summary>
        /// <param name="eventAggregator">Event Aggregator</param>
        /// <param name="listView">View instance</param>
        /// <param name="listPresenter">List Presenter instance</param>
        /// <param name="messageBoxService">Message box service instance</param>
        /// <param name="commandFactory">Delegate Command Factory</param>
        /// <param name="errorView">Error view instance</param>
        /// <param name="domainEntitiesProvider">Domain Entities Provider</param>
        /// <param name="unityContainer">Unity container instance</param>
        /// <param name="regionManager">Region manager instance</param>
        /// <param name="transportationServiceClient">Transportation service client</param>
        /// <param name="privilegeProvider">Static Data privilege provider</param>
        public AirWaybillTextListPresenter(
            IEventAggregator eventAggregator,
            IStaticDataListView<IAirWaybillText> listView,
            ISequoiaEntityGridPresenter<IAirWaybillText> listPresenter,
            IMessageBoxService messageBoxService,
            IDelegateCommandFactory commandFactory,
            IErrorView errorView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer unityContainer,
            IRegionManager regionManager,
            ITransportationServiceClient transportationServiceClient,
            IStaticDataPrivilegeProvider privilegeProvider)
        {
            m_EventAggregator = eventAggregator;
            m_ListPresenter = listPresenter;
            m_MessageBoxService = messageBoxService;
            m_ErrorView = errorView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_RegionManager = regionManager;
            m_BindingList = new System.ComponentModel.BindingList<IAirWaybillText>();
            m_TransportationServiceClient = transportationServiceClient;
            View = listView;

            m_FirstLoading = true;
            // CreateCommands must run before AddToolbarButton below, because the toolbar button
            // takes DeleteItemCommand, which is null until the commands exist.
            CreateCommands(commandFactory, privilegeProvider);
            BindEvents();
            View.AddToolbarButton(
                Resources.DeleteCaption,
                Resources.bullet_cross,
                this.DeleteItemCommand);
            View.Presenter = this;
        }

        #endregion Constructor

        #region IStaticDataListPresenter<IAirWaybillText> Members

        /// <summary>
        /// View instance for the List Presenter for Air Waybill Text pop up window
        /// </summary>
        public IStaticDataListView<IAirWaybillText> View { get; private set; }

        /// <summary>
        /// Delegate Command Instance for New Command for Air Waybill Text pop up window
        /// </summary>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Delegate Command Instance for Open Command for Air Waybill Text pop up window
        /// </summary>
        public ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Delegate Command Instance for Delete Command for Air Waybill Text pop up window
        /// </summary>
        public ICommand DeleteItemCommand { get; private set; }
        /// <summary>
        /// DoubleClickCommand is handed to the grid in LoadStaticDataList, and RetryCommand is
        /// handed to the error view when a load fails; neither is exposed publicly.
        /// </summary>
        private ICommand DoubleClickCommand { get; set; }
        private ICommand RetryCommand { get; set; }


        /// <summary>
        /// Method to Load list Presenter for Air Waybill Text
        /// </summary>
        public void LoadStaticDataList()
        {
            View.SetTitle(Resources.AirWaybillTextListPresenterTitle, Resources.AirWaybillTextListPresenterDescription);

            // The grid is built from its builder key first; DataSource, the double-click command
            // and the context menu items below are set on that built grid.
            m_ListPresenter.BuildGrid("grid://airWaybillTextListGridBuilder");
            m_ListPresenter.DataSource = m_BindingList;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The numbers 10, 20 and 30 set the menu order, so New, Open and Delete appear in that
            // sequence.
            m_ListPresenter.AddContextMenuItem("New", null, 10, NewItemCommand);
            m_ListPresenter.AddContextMenuItem("Open", null, 20, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem("Delete", null, 30, DeleteItemCommand);
            // The grid is placed in the view before any data arrives. The completion step of
            // RefreshData sets it again, or swaps in the error view if the load fails.
            View.SetListView((Control)m_ListPresenter.View);
            RefreshData();
        }


        #endregion IStaticDataListPresenter<IAirWaybillText> Members

        #region Private Methods

        private void BindEvents()
        {
            // Both subscriptions only trigger a full reload. The tokens are stored for HostClosed.
            m_AirWaybillTextDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<AirWaybillTextDeletedEvent>().Subscribe(AirWaybillTextDeletedEventHandler);
            m_AirWaybillTextModifiedEventSubscriptionToken = m_EventAggregator.GetEvent<AirWaybillTextSavedEvent>().Subscribe(AirWaybillTextModifiedEventHandler);

        }

        /// <summary>
        /// The identifier is ignored; the whole list is fetched again instead of removing one row.
        /// </summary>
        private void AirWaybillTextDeletedEventHandler(Common.Domain.Events.IEntityIdentifier obj)
        {
            RefreshData();
        }

        /// <summary>
        /// As with deletion, the saved payload is ignored and the full list is reloaded.
        /// </summary>
        private void AirWaybillTextModifiedEventHandler(object obj)
        {
            RefreshData();
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }

        /// <summary>
        /// The rows passed in are ignored. OpenItemCommand reads the grid selection itself, so it
        /// applies the same single-row check.
        /// </summary>
        private void DoubleClickCommandHandler(List<IAirWaybillText> obj)
        { 
            OpenItemCommand.Execute(null);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory, IStaticDataPrivilegeProvider privilegeProvider)
        {
            // New, Open and Delete carry privilege action keys from the provider. Retry and
            // double-click are created without a key.
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.New));
            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.Open));
            DeleteItemCommand = commandFactory.CreateDelegateCommand<object>(DeleteItemCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.Delete));
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IAirWaybillText>>(DoubleClickCommandHandler);
        }

        private void NewItemCommandHandler(object obj)
        {
            // The editor is resolved by its registration name and added to the child forms region
            // without a view name, so the Open lookup cannot find it and every New opens a
            // separate editor.
            IStaticDataEditorPresenter presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("presenter://airWaybillTextList");
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
            presenter.NewEntity();
        }

        private void OpenItemCommandHandler(object obj)
        {
            List<IAirWaybillText> selectedRows = m_ListPresenter.SelectedRows;
            // Exactly one row is required. With zero or several rows selected, the user gets an
            // alert and nothing opens.
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.OpenAirWaybillTextCaption, Resources.UnableToOpenAirWaybillTextInstruction, Resources.SingleAirWaybillTextShouldBeSelectedExplanation);
                return;
            }
            
            const string presenterKeyFormat = "{0}//{1}";
            string presenterKey = string.Format(presenterKeyFormat, "presenter://airWaybillTextList", selectedRows[0].Id);

            IRegion childFormsRegion = m_RegionManager.Regions["region://childForms"];
            // If an editor for this Id is already in the region, it is activated rather than
            // opening a second editor for the same entity.
            object existingElement = childFormsRegion.GetView(presenterKey);
            if (existingElement != null)
            {
                childFormsRegion.Activate(existingElement);
                return;
            }
           
            
            IStaticDataEditorPresenter presenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("presenter://airWaybillTextList");
            // The view is added under the key before OpenEntity is called, so a later Open for the
            // same Id finds it through GetView.
            childFormsRegion.Add(presenter.View, presenterKey);
            presenter.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRows[0]));
        }

        private void DeleteItemCommandHandler(object obj)
        {
            List<IAirWaybillText> airWaybillTextSelected = m_ListPresenter.SelectedRows;
            // Uses the same single-selection rule as Open. Multi-row delete is rejected with an
            // alert.
            if (airWaybillTextSelected.Count != 1)
            {
                m_MessageBoxService.Alert(Resources.DeleteMessageAirWaybillText, Resources.UnableToDeleteAirWaybillText, Resources.SingleAirWaybillTextShouldBeSelectedExplanation);
                return;
            }

            // Nothing is removed locally. The entity identifier is published as a delete request,
            // and the grid refreshes only if an AirWaybillTextDeletedEvent follows.
            m_EventAggregator.GetEvent<DeleteAirWaybillTextEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(airWaybillTextSelected[0]));
        }
        private void RefreshData()
        {
            // The grid shows as busy while the fetch runs. The success path in the completion step
            // clears the flag.
            m_ListPresenter.IsBusy = true;

            WrappedBackgroundWorkerProvider provider = new WrappedBackgroundWorkerProvider();
            provider.GetBackgroundWorker(
                (sender, e) =>
                {
                    // This service call runs in the worker's work step, off the completion code
                    // that updates the grid and view.
                    e.Result = m_TransportationServiceClient.GetAirWaybillTextList();

                },
                (sender, e) =>
                {
                    try
                    {
                        // Reading and casting e.Result sit inside the try, so a result that cannot
                        // be read as a list of air waybill texts goes to the error view instead of
                        // the grid.
                        var data = (IList<IAirWaybillText>)e.Result;
                        // Clearing and re-adding reuses the bound list, which keeps the grid's
                        // data source unchanged across reloads.
                        m_BindingList.Clear();

                        foreach (var t in data)
                        {
                            m_BindingList.Add(t);
                        }

                        // Only the first successful load moves the grid to its first row, then
                        // clears the flag so later reloads skip this step.
                        if (m_FirstLoading)
                        {
                            m_ListPresenter.MoveFirst();
                            m_FirstLoading = false;
                        }

                        m_ListPresenter.IsBusy = false;
                        // Setting the grid again restores it after an earlier failure replaced it
                        // with the error view.
                        View.SetListView((Control)m_ListPresenter.View);
                    }
                    catch (Exception ex)
                    {
                        // The error view gets a fixed activity name and code, plus RetryCommand,
                        // which simply calls RefreshData again.
                        m_ErrorView.ActivityName = "fetching data";
                        m_ErrorView.ErrorCode = "790012";
                        m_ErrorView.RetryCommand = RetryCommand;
                        m_ErrorView.ErrorMessage = ex.Message;
                        View.SetListView((Control)m_ErrorView);
                    }

                }).RunWorkerAsync();
        }
        #endregion Private Methods

        #region Implemented IHostAware

        /// <summary>
        /// When the host closes
        /// </summary>
        public void HostClosed()
        {
            // Each token is checked for null before unsubscribing from its event.
            if (m_AirWaybillTextDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<AirWaybillTextDeletedEvent>().Unsubscribe(m_AirWaybillTextDeletedEventSubscriptionToken);
            }

            if (m_AirWaybillTextModifiedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<AirWaybillTextSavedEvent>().Unsubscribe(m_AirWaybillTextModifiedEventSubscriptionToken);
            }

            // Closing is passed on to the grid presenter, so it can release its own resources when
            // the pop up closes.
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }
        }
        #endregion Implemented IHostAware

    }
}
