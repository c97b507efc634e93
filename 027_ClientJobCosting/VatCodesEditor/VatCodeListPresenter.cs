/*
 * Presents the list of VAT codes and lets the user create, open and deactivate them. The
 * constructor creates the commands, subscribes to VAT code saved and updated events, and adds the
 * toolbar button. LoadStaticDataList then builds the grid, binds it to a shared BindingList and
 * starts the first load. Each later reload, whether from an event or the error view's retry, runs
 * the service call on a background worker and refills that same list. HostClosed releases the grid
 * and both event subscriptions.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor {
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Events;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.JobCostingService;

    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    #endregion

    public class VatCodeListPresenter : IStaticDataListPresenter<IVatCode> {
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly ISequoiaEntityGridPresenter<IVatCode> m_ListPresenter;
        private readonly IErrorView m_ErrorView;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegion m_ChildFormsRegion;
        /// <summary>
        /// The grid's DataSource is set to this single instance, so reloads clear and refill it in
        /// place instead of replacing it.
        /// </summary>
        private readonly BindingList<IVatCode> m_VatCodeList = new BindingList<IVatCode>();
        /// <summary>
        /// Starts true, so MoveFirst runs only after the first successful load and later refreshes
        /// skip it.
        /// </summary>
        private bool m_FirstLoading;
        private SubscriptionToken m_VatCodeUpdatedEventSubscriptionToken;
        private SubscriptionToken m_VatCodeSavedEventSubscriptionToken;
        /// <summary>
        /// True while the error view is in place of the grid, so the next successful load knows to
        /// put the grid back.
        /// </summary>
        private bool m_ErrorShowing;

        public IStaticDataListView<IVatCode> View { get; private set; }

        #region Commands

        public ICommand NewItemCommand { get; private set; }

        public ICommand OpenItemCommand { get; private set; }

        public ICommand DeactivateItemCommand { get; private set; }

        private ICommand DoubleClickCommand { get; set; }

        private ICommand RetryCommand { get; set; }

        #endregion

        public VatCodeListPresenter(
            IStaticDataListView<IVatCode> listView,
            IJobCostingServiceClient jobCostingServiceClient,
            ISequoiaEntityGridPresenter<IVatCode> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IRegionManager regionManager,
            IUnityContainer unityContainer) {
            m_JobCostingServiceClient = jobCostingServiceClient;
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            // The region is looked up once here and later hosts every editor view opened from this
            // list.
            m_ChildFormsRegion = regionManager.Regions["region://childForms"];

            m_FirstLoading = true;

            // Commands must exist before the toolbar button is added below, or that button would
            // be given a null DeactivateItemCommand.
            CreateCommands(delegateCommandFactory);
            BindEvents();

            View = listView;
            View.AddToolbarButton(Resources.DeactiveButtonCaption, Resources.deactivate, DeactivateItemCommand);
            View.Presenter = this;
        }

        #region IStaticDataListPresenter<IVatCode> Members

        public void LoadStaticDataList() {
            View.SetTitle(Resources.VatCodesListTitle, Resources.VatCodesListDescription);

            // Must run before the data source and context menu are set, since those are applied to
            // the grid this call builds.
            m_ListPresenter.BuildGrid("grid://vatCodesGridBuilder");
            m_ListPresenter.DataSource = m_VatCodeList;
            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The numbers 10, 20 and 30 are passed as the ordering argument for New, Open and
            // Deactivate.
            m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, null, 10, NewItemCommand);
            m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, null, 20, OpenItemCommand);

            m_ListPresenter.AddContextMenuItem(Resources.DeactiveButtonCaption, null, 30, DeactivateItemCommand);

            View.SetListView((Control)m_ListPresenter.View);
            // The first load happens only here, not in the constructor, so the grid exists before
            // rows arrive.
            RefreshData();
        }

        #endregion

        #region CommandHandlers

        private void CreateCommands(IDelegateCommandFactory commandFactory) {
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(
                NewItemCommandHandler,
                "action://jobCosting/maintainVatCodes");

            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);

            DeactivateItemCommand = commandFactory.CreateDelegateCommand<object>(
                DeActivateItemCommandHandler,
                "action://jobCosting/maintainVatCodes");

            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);

            // Typed on a list of rows, but its handler ignores the argument and acts on the
            // current selection.
            DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IVatCode>>(DoubleClickCommandHandler);
        }

        private void BindEvents() {
            m_VatCodeUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Subscribe(VatCodeUpdatedEventHandler);
            m_VatCodeSavedEventSubscriptionToken = m_EventAggregator.GetEvent<VatCodeSavedEvent>().Subscribe(VatCodeSavedEventHandler);
        }

        /// <summary>
        /// Saved and updated events both trigger a full reload; the identifier is not used to
        /// update a single row.
        /// </summary>
        private void VatCodeSavedEventHandler(IEntityIdentifier vatCodeIdentifier) {
            RefreshData();
        }
        
        private void VatCodeUpdatedEventHandler(IEntityIdentifier vatCodeIdentifier) {
            RefreshData();
        }


        private void RefreshData() {
            // Marks the grid busy until the completion callback finishes; the catch branch does
            // not clear this flag.
            m_ListPresenter.IsBusy = true;

            var workerProvider = new WrappedBackgroundWorkerProvider();

            workerProvider.GetBackgroundWorker(
                (obj, e) => {
                    // Runs on the worker thread and only fetches the codes; all changes to the
                    // bound list happen in the completion callback.
                    e.Result = m_JobCostingServiceClient.GetVatCodes();
                },
                (obj, e) => {
                    // Any exception while reading or casting the result, or while refilling the
                    // list, sends control to the catch branch.
                    try {
                        var vatCodes = (IList<IVatCode>)e.Result;

                        m_VatCodeList.Clear();

                        foreach (IVatCode vatCode in vatCodes) {
                            m_VatCodeList.Add(vatCode);
                        }

                        if (m_FirstLoading) {
                            m_ListPresenter.MoveFirst();
                            m_FirstLoading = false;
                        }

                        if (m_ErrorShowing) {
                            View.SetListView((Control)m_ListPresenter.View);
                            m_ErrorShowing = false;
                        }

                        m_ListPresenter.IsBusy = false;
                    } catch (Exception ex) {
                        // The error view replaces the grid and gets RetryCommand, so Retry calls
                        // RefreshData again. On success, the m_ErrorShowing check swaps the grid
                        // back.
                        m_ErrorShowing = true;

                        m_ErrorView.ActivityName = "fetching data";
                        m_ErrorView.ErrorCode = "800003";
                        m_ErrorView.RetryCommand = RetryCommand;
                        m_ErrorView.ErrorMessage = ex.Message;
                        View.SetListView((Control)m_ErrorView);
                    }
                }).RunWorkerAsync();
        }

        #region CommandHandlers

        private void DoubleClickCommandHandler(List<IVatCode> obj) {
            // Routes double-click through the open command so both follow the same
            // single-selection check.
            OpenItemCommand.Execute(null);
        }

        private void RetryCommandHandler(object obj) {
            RefreshData();
        }

        private void DeActivateItemCommandHandler(object obj) {
            List<IVatCode> selection = m_ListPresenter.SelectedRows;

            // Deactivation needs exactly one selected row; none or several show an alert and
            // publish nothing.
            if (selection.Count != 1) {
                m_MessageBoxService.Alert(
                    Resources.DeactivateVatCodeCaption, 
                    Resources.DeactivateVatCodeMessage, 
                    Resources.DeactivateVatCodeExplanation);
                return;
            }

            // Deactivation is only requested through the event aggregator with the row's
            // identifier; this presenter changes nothing itself and refreshes only when a saved or
            // updated event comes back.
            m_EventAggregator.GetEvent<DeactivateVatCodeEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selection[0]));
        }

        private void OpenItemCommandHandler(object obj) {
            List<IVatCode> selection = m_ListPresenter.SelectedRows;

            if (selection.Count != 1) {
                m_MessageBoxService.Alert(
                    Resources.OpenVatCodeCaption, 
                    Resources.OpenVatCodeMessage,
                    Resources.OpenVatCodeExplanation);
                return;
            }

            var viewName = string.Format("view://vatCode//{0}", selection[0].Id);
            var existingView = m_ChildFormsRegion.GetView(viewName);

            if (existingView != null) {
                // The existing editor is brought forward instead of opening a duplicate.
                m_ChildFormsRegion.Activate(existingView);
                return;
            }

            var vatCodePresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://vatCode");
            // The view is registered under its name before OpenEntity loads the entity, so an open
            // that arrives in the meantime finds it.
            m_ChildFormsRegion.Add(vatCodePresenter.View, viewName);
            vatCodePresenter.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selection[0]));
        }

        private void NewItemCommandHandler(object obj) {
            var vatCodePresenter = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://vatCode");
            // Added without a name, so every New opens a separate editor and none is ever reused.
            m_ChildFormsRegion.Add(vatCodePresenter.View);
            vatCodePresenter.NewEntity();
        }
        #endregion

        #endregion

        #region Implementation of IPresenter

        public void HostClosed() {
            // Releases the grid presenter first, then the event subscriptions, so saved or updated
            // events stop triggering reloads once the host has closed.
            if (m_ListPresenter != null)
                m_ListPresenter.HostClosed();

            if (m_EventAggregator != null) {
                if (m_VatCodeSavedEventSubscriptionToken != null) {
                    m_EventAggregator.GetEvent<VatCodeSavedEvent>().Unsubscribe(m_VatCodeSavedEventSubscriptionToken);
                }
                if (m_VatCodeUpdatedEventSubscriptionToken != null) {
                    m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Unsubscribe(m_VatCodeUpdatedEventSubscriptionToken);
                }
            }
        }

        #endregion
    }
}
