/*
 * Shows the payment terms as a grid that is filled from the job costing service on a background
 * worker, and opens editors in the child forms region for new or selected entries. The constructor
 * creates the commands, subscribes to the saved and updated events and attaches itself to the
 * view. LoadStaticDataList then builds the grid, binds it to one shared BindingList and starts the
 * first fetch. Each saved or updated event, and the error view's retry, repeats that fetch, which
 * puts the error view in place when it fails and the grid back after a later success. HostClosed
 * releases the grid presenter and both event subscriptions.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Server.Client.JobCostingService;

    public class PaymentTermsListPresenter : IStaticDataListPresenter<ITermsOfPayment>
    {
        #region Constructor

        public PaymentTermsListPresenter(IStaticDataListView<ITermsOfPayment> listView, IJobCostingServiceClient jobCostingServiceClient,
            ISequoiaEntityGridPresenter<ITermsOfPayment> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IMessageBoxService messageBoxService,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IRegionManager regionManager,
            IUnityContainer unityContainer)
        {
            // Fields are assigned before BindEvents so that an event arriving early finds
            // m_ListPresenter set when RefreshData runs.
            m_JobCostingServiceClient = jobCostingServiceClient;
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;

            m_ChildFormsRegion = regionManager.Regions["region://childForms"];

            // Stays true until the first successful fetch, so the grid moves to its first row once
            // and not on every refresh.
            m_FirstLoading = true;

            CreateCommands(delegateCommandFactory);
            BindEvents();

            View = listView;
            // Runs after CreateCommands, because otherwise DeactivateItemCommand would still be
            // null when handed to the toolbar.
            View.AddToolbarButton(Properties.Resources.DeactiveButtonCaption, Properties.Resources.deactivate, DeactivateItemCommand);

            View.Presenter = this;
        }

        private void BindEvents()
        {
            // The tokens are kept so HostClosed can unsubscribe exactly these handlers.
            m_TermsOfPaymentUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<Events.PaymentTermsUpdatedEvent>().Subscribe(TermsOfPaymentUpdatedEventHandler);
            m_TermsOfPaymentSavedEventSubscriptionToken = m_EventAggregator.GetEvent<Events.PaymentTermsSavedEvent>().Subscribe(TermsOfPaymentSavedEventHandler);
        }

        /// <summary>
        /// The identifier is ignored: any saved payment terms trigger a full reload of the list.
        /// </summary>
        private void TermsOfPaymentSavedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();
        }

        private void TermsOfPaymentUpdatedEventHandler(IEntityIdentifier obj)
        {
            RefreshData();
        }

        #endregion

        #region Properties

        public IStaticDataListView<ITermsOfPayment> View { get; }

        /// <summary>
        /// This single instance becomes the grid's DataSource; refreshes clear and refill it
        /// instead of replacing it, so the grid binding stays valid.
        /// </summary>
        private readonly BindingList<ITermsOfPayment> m_TermsOfPaymentList = new BindingList<ITermsOfPayment>();

        #endregion

        #region Commands

        public ICommand NewItemCommand
        {
            get;
            private set;
        }

        public ICommand OpenItemCommand
        {
            get;
            private set;
        }

        public ICommand DeactivateItemCommand
        {
            get;
            private set;
        }

        private ICommand DoubleClickCommand { get; set; }

        private ICommand RetryCommand { get; set; }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // New and Deactivate get an action key while Open, Retry and DoubleClick are created
            // without one.
            NewItemCommand = commandFactory.CreateDelegateCommand<object>(NewItemCommandHandler, "action://jobCosting/maintainPaymentTerms");
            OpenItemCommand = commandFactory.CreateDelegateCommand<object>(OpenItemCommandHandler);
            DeactivateItemCommand = commandFactory.CreateDelegateCommand<object>(DeActivateItemCommandHandler, "action://jobCosting/maintainPaymentTerms");
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = commandFactory.CreateDelegateCommand<List<ITermsOfPayment>>(DoubleClickCommandHandler);
        }



        /// <summary>
        /// The rows passed in are ignored; Open reads the grid's current selection itself.
        /// </summary>
        private void DoubleClickCommandHandler(List<ITermsOfPayment> obj)
        {
            OpenItemCommand.Execute(null);
        }

        private void RetryCommandHandler(object obj)
        {
            RefreshData();
        }
        private void DeActivateItemCommandHandler(object obj)
        {
            var listPresenter = m_ListPresenter;

            var selectedRows = listPresenter.SelectedRows;
            // Exactly one row must be selected; with zero or several, an alert is shown and
            // nothing is published.
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.DeactivatePaymentTermsCaption,
                                          Properties.Resources.DeactivatePaymentTermsMessage,
                                          Properties.Resources.DeactivatePaymentTermsExplanation);
                return;
            }

            // No deactivation happens here; only an event carrying the selected row's entity
            // identifier is published.
            m_EventAggregator.GetEvent<Events.DeactivatePaymentTermsEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRows[0]));
        }

        private void OpenItemCommandHandler(object obj)
        {
            var listPresenter = m_ListPresenter;

            var selectedRows = listPresenter.SelectedRows;
            if (selectedRows.Count != 1)
            {
                m_MessageBoxService.Alert(Properties.Resources.OpenPaymentTermsCaption,
                                          Properties.Resources.OpenPaymentTermsMessage,
                                          Properties.Resources.OpenPaymentTermsExplanation);
                return;

            }

            var viewKey = string.Format("view://paymentTerms//{0}", selectedRows[0].Id);
            var existingView = m_ChildFormsRegion.GetView(viewKey);
            if (existingView != null)
            {
                m_ChildFormsRegion.Activate(existingView);
                return;
            }

            var editor = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://paymentTerms");
            // The editor is added under its key before OpenEntity, so a later open of the same row
            // finds it in the region.
            m_ChildFormsRegion.Add(editor.View, viewKey);

            editor.OpenEntity(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(selectedRows[0]));
        }

        private void NewItemCommandHandler(object obj)
        {
            var editor = m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://paymentTerms");
            // No key is given, so each New opens a separate editor that the Open lookup cannot
            // find.
            m_ChildFormsRegion.Add(editor.View);

            editor.NewEntity();
        }

        #endregion

        #region Binding and Command methods



        private void RefreshData()
        {
            // The busy flag is cleared only at the end of a successful completion.
            m_ListPresenter.IsBusy = true;

            var wp = new WrappedBackgroundWorkerProvider();
            wp.GetBackgroundWorker(
                delegate (object obj, DoWorkEventArgs e)
                {
                    // Only the service call runs in the work delegate; all changes to the bound
                    // list and the view are made in the completion delegate.
                    e.Result = m_JobCostingServiceClient.GetAllTermsOfPayment();
                }

                ,
                delegate (object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        // Reading e.Result rethrows an exception raised by the service call, so
                        // fetch errors also end in the catch block below.
                        var termsOfPaymentsList = (IList<ITermsOfPayment>)e.Result;
                        m_TermsOfPaymentList.Clear();
                        foreach (var workType in termsOfPaymentsList)
                        {
                            m_TermsOfPaymentList.Add(workType);
                        }

                        // Moving to the first row only on the first success keeps the user's
                        // position on later refreshes.
                        if (m_FirstLoading)
                        {
                            m_ListPresenter.MoveFirst();
                            m_FirstLoading = false;
                        }

                        // The grid control is restored only when the error view had replaced it.
                        if (m_ErrorShowing)
                        {
                            View.SetListView((Control)m_ListPresenter.View);
                            m_ErrorShowing = false;
                        }

                        m_ListPresenter.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        m_ErrorShowing = true;
                        m_ErrorView.ActivityName = "fetching data";
                        m_ErrorView.ErrorCode = "800002";
                        // Retrying runs RetryCommandHandler, which calls RefreshData again.
                        m_ErrorView.RetryCommand = RetryCommand;
                        m_ErrorView.ErrorMessage = ex.Message;
                        View.SetListView((Control)m_ErrorView);
                    }
                }).RunWorkerAsync();
        }

        public void LoadStaticDataList()
        {
            View.SetTitle(Properties.Resources.PaymentTermsListTitle, Properties.Resources.PaymentTermsListDescription);

            // The grid is built before the data source is assigned and commands are attached.
            m_ListPresenter.BuildGrid("grid://paymentTermsListGridBuilder");

            m_ListPresenter.DataSource = m_TermsOfPaymentList;

            m_ListPresenter.DoubleClickCommand = DoubleClickCommand;

            // The numbers 10, 20 and 30 are passed to place New, Open and Deactivate in that
            // order.
            m_ListPresenter.AddContextMenuItem(Properties.Resources.NewButtonCaption, null, 10f, NewItemCommand);
            m_ListPresenter.AddContextMenuItem(Properties.Resources.OpenButtonCaption, null, 20f, OpenItemCommand);
            m_ListPresenter.AddContextMenuItem(Properties.Resources.DeactiveButtonCaption, null, 30f, DeactivateItemCommand);

            // The grid is placed in the view before the first fetch, so the busy state and later
            // rows show in it.
            View.SetListView((Control)m_ListPresenter.View);

            RefreshData();
        }

        public void HostClosed()
        {
            // The grid presenter is released first, then the subscriptions made in BindEvents.
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
            }

            if (m_EventAggregator != null)
            {
                // Each token is checked separately, so a subscription that was never made is
                // skipped.
                if (m_TermsOfPaymentSavedEventSubscriptionToken != null)
                {
                    m_EventAggregator.GetEvent<Events.PaymentTermsSavedEvent>().Unsubscribe(m_TermsOfPaymentSavedEventSubscriptionToken);
                }

                if (m_TermsOfPaymentUpdatedEventSubscriptionToken != null)
                {
                    m_EventAggregator.GetEvent<Events.PaymentTermsUpdatedEvent>().Unsubscribe(m_TermsOfPaymentUpdatedEventSubscriptionToken);
                }
            }
        }
        #endregion


        private readonly IJobCostingServiceClient m_JobCostingServiceClient;

        private readonly ISequoiaEntityGridPresenter<ITermsOfPayment> m_ListPresenter;

        private readonly IErrorView m_ErrorView;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Cleared by the first successful fetch in RefreshData.
        /// </summary>
        private bool m_FirstLoading;
        private readonly IRegion m_ChildFormsRegion;
        private SubscriptionToken m_TermsOfPaymentSavedEventSubscriptionToken;
        private SubscriptionToken m_TermsOfPaymentUpdatedEventSubscriptionToken;
        /// <summary>
        /// True while the error view occupies the list area; a successful fetch then swaps the grid
        /// back and resets it.
        /// </summary>
        private bool m_ErrorShowing;
    }
}
