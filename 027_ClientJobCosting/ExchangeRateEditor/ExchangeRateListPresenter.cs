/*
 * Shows exchange rates fetched from the job costing service in a grid, and lets the user create,
 * open or deactivate one through a toolbar button, context menu items and double-click. The
 * constructor stores its dependencies, builds the commands and subscribes to the saved and updated
 * events before handing itself to the view; LoadStaticDataList must then be called to build the
 * grid and start the first fetch. RefreshData does the fetching on a background worker, refills
 * the shared binding list, and on failure swaps an error view in for the grid, with a retry
 * command that fetches again. Editors open in the child forms region, and HostClosed releases the
 * grid and the event subscriptions.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Views;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Events;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;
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

    /// <summary>
    /// Exchange Rate List Presenter.
    /// </summary>
    public class ExchangeRateListPresenter : IStaticDataListPresenter<IExchangeRate>
    {
        #region Fields

        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityGridPresenter<IExchangeRate> m_ListPresenter;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IErrorView m_ErrorView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IRegion m_ChildFormsRegion;

        /// <summary>
        /// The one list bound as the grid's data source; it is assigned to the grid once in
        /// LoadStaticDataList, so refreshes must clear and refill this same instance rather than
        /// replace it.
        /// </summary>
        private readonly BindingList<IExchangeRate> m_ExchangeRates = new BindingList<IExchangeRate>();
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;

        /// <summary>
        /// True until the first successful fetch, which moves the grid to its first row; later
        /// refreshes skip that step.
        /// </summary>
        private bool m_FirstLoading;
        /// <summary>
        /// Kept with the token below so HostClosed can unsubscribe the handlers registered in
        /// BindEvents.
        /// </summary>
        private SubscriptionToken m_ExchangeRateSavedEventSubscriptionToken;
        private SubscriptionToken m_ExchangeRateUpdatedEventSubscriptionToken;
        /// <summary>
        /// Set when the error view has replaced the grid; the next successful fetch puts the grid
        /// back and clears it.
        /// </summary>
        private bool m_ErrorShown;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        public IStaticDataListView<IExchangeRate> View { get; }

        /// <summary>
        /// Gets or sets the new item command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand NewItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the open item command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand OpenItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the deactivate item command.
        /// </summary>
        /// <value>The command.</value>
        public ICommand DeactivateItemCommand { get; private set; }

        /// <summary>
        /// Gets or sets the double click command.
        /// </summary>
        /// <value>The command.</value>
        private ICommand DoubleClickCommand { get; set; }
        
        /// <summary>
        /// Gets or sets the retry command.
        /// </summary>
        /// <value>The command.</value>
        private ICommand RetryCommand { get; set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeRateListPresenter"/> class.
        /// </summary>
        /// <param name="listView">The list view.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="listPresenter">The list presenter.</param>
        /// <param name="messageBoxService">A Message Box Service.</param>
        /// <param name="errorView">The error view.</param>
        /// <param name="domainEntitiesProvider">The domain Entities Provider.</param>
        /// <param name="commandFactory">The command Factory.</param>
        /// <param name="regionManager">The region manager.</param>
        /// <param name="unityContainer">The container Factory.</param>
        /// <param name="jobCostingServiceClient">The job Costing Service Client.</param>
        public ExchangeRateListPresenter(
            IStaticDataListView<IExchangeRate> listView,
            IEventAggregator eventAggregator,
            ISequoiaEntityGridPresenter<IExchangeRate> listPresenter,
            IMessageBoxService messageBoxService,
            IErrorView errorView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory commandFactory,
            IRegionManager regionManager,
            IUnityContainer unityContainer,
            IJobCostingServiceClient jobCostingServiceClient)
        {
            // Editors opened by the new and open commands are added to this region.
            this.m_ChildFormsRegion = regionManager.Regions["region://childForms"];
            this.m_EventAggregator = eventAggregator;
            this.m_ListPresenter = listPresenter;
            this.m_MessageBoxService = messageBoxService;
            this.m_ErrorView = errorView;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_UnityContainer = unityContainer;
            this.m_JobCostingServiceClient = jobCostingServiceClient;

            this.m_FirstLoading = true;

            // Commands must exist before the toolbar button is added below, since AddToolbarButton
            // is handed DeactivateItemCommand and would otherwise receive null.
            this.CreateCommands(commandFactory);
            // Subscribing here means a saved or updated event can trigger RefreshData even before
            // LoadStaticDataList has run.
            this.BindEvents();

            this.View = listView;
            this.View.AddToolbarButton(
                Resources.DeactiveButtonCaption, Resources.deactivate, this.DeactivateItemCommand);
            this.View.Presenter = this;
        }

        /// <summary>
        /// Loads the Data for the List View.
        /// </summary>
        public void LoadStaticDataList()
        {
            this.View.SetTitle(Resources.ExchangeListTitle, Resources.ExchangeRateListDescription);

            // The grid layout is built from the named builder before the data source, double-click
            // command and menu items are attached to it.
            this.m_ListPresenter.BuildGrid("grid://exchangeRateListGridBuilder");

            this.m_ListPresenter.DataSource = this.m_ExchangeRates;
            this.m_ListPresenter.DoubleClickCommand = this.DoubleClickCommand;
            this.m_ListPresenter.AddContextMenuItem(Resources.NewButtonCaption, null, 10, this.NewItemCommand);
            this.m_ListPresenter.AddContextMenuItem(Resources.OpenButtonCaption, null, 20, this.OpenItemCommand);
            this.m_ListPresenter.AddContextMenuItem(Resources.DeactiveButtonCaption, null, 30, this.DeactivateItemCommand);

            // The grid presenter's view is cast to a WinForms Control, so it must be one for this
            // cast to succeed.
            this.View.SetListView((Control)this.m_ListPresenter.View);

            this.RefreshData();
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        /// <param name="commandFactory">
        /// The command Factory.
        /// </param>
        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // New and deactivate are created with the same action string; open, double-click and
            // retry are created without one.
            this.NewItemCommand = commandFactory.CreateDelegateCommand<object>(
                this.NewItemCommandHandler, "action://jobCosting/maintainExchangeRates");

            this.OpenItemCommand = commandFactory.CreateDelegateCommand<object>(this.OpenItemCommandHandler);

            this.DeactivateItemCommand = commandFactory.CreateDelegateCommand<object>(
                this.DeactivateItemCommandHandler, "action://jobCosting/maintainExchangeRates");
            
            // Typed to a list of rates, but its handler ignores the list and runs OpenItemCommand,
            // which reads the selection itself.
            this.DoubleClickCommand = commandFactory.CreateDelegateCommand<List<IExchangeRate>>(
                this.DoubleClickCommandHandler);

            this.RetryCommand = commandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
        }

        /// <summary>
        /// The retry command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void RetryCommandHandler(object obj)
        {
            this.RefreshData();
        }

        /// <summary>
        /// The refresh data.
        /// </summary>
        private void RefreshData()
        {
            // Cleared only on the success path; after a failure the flag stays set until a later
            // fetch succeeds.
            this.m_ListPresenter.IsBusy = true;
            // The first delegate runs the service call and stores its result in e.Result; the
            // second consumes that result when the work completes.
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) => { e.Result = this.m_JobCostingServiceClient.GetExchangeRates(); },
                (obj, e) =>
                    {
                        // Reading and casting e.Result sits inside the try, so any exception
                        // raised while getting or using the result lands in the catch and shows
                        // the error view instead of the grid.
                        try
                        {
                            // The result must be an IList of exchange rates; a null result throws
                            // at the foreach below and is handled by the catch.
                            var result = (IList<IExchangeRate>)e.Result;

                            // The bound list is emptied and refilled item by item; for example,
                            // three shown rates and a fetch returning five leave exactly those
                            // five, with no merge by identity.
                            this.m_ExchangeRates.Clear();
                            foreach (IExchangeRate exchangeRate in result)
                            {
                                this.m_ExchangeRates.Add(exchangeRate);
                            }

                            if (this.m_FirstLoading)
                            {
                                this.m_ListPresenter.MoveFirst();
                                this.m_FirstLoading = false;
                            }

                            // Puts the grid back in place of the error view that a previous failed
                            // fetch installed.
                            if (this.m_ErrorShown)
                            {
                                this.View.SetListView((Control)this.m_ListPresenter.View);
                                this.m_ErrorShown = false;
                            }

                            this.m_ListPresenter.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // Marks the error view as showing so a later successful retry knows to
                            // swap the grid back.
                            this.m_ErrorShown = true;
                            this.m_ErrorView.ActivityName = "fetching data";
                            this.m_ErrorView.ErrorCode = "800001";
                            // Retry calls RefreshData, which starts a new background fetch.
                            this.m_ErrorView.RetryCommand = this.RetryCommand;
                            this.m_ErrorView.ErrorMessage = ex.Message;
                            this.View.SetListView((Control)this.m_ErrorView);
                        }
                    }).RunWorkerAsync();
        }

        /// <summary>
        /// The double click command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void DoubleClickCommandHandler(List<IExchangeRate> obj)
        {
            this.OpenItemCommand.Execute(null);
        }

        /// <summary>
        /// The deactivate item command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void DeactivateItemCommandHandler(object obj)
        {
            // Exactly one selected row is required; both no selection and several rows show the
            // same alert.
            var rows = this.m_ListPresenter.SelectedRows;
            if (rows.Count != 1)
            {
                this.m_MessageBoxService.Alert(
                    Resources.DeactivateExchangeRateCaption,
                    Resources.DeactivateExchangeRateMessage,
                    Resources.DeactivateExchangeRateExplanation);

                return;
            }

            // Deactivation is only announced as an event carrying the row's entity identifier;
            // this class neither changes the row nor refreshes in response to it.
            this.m_EventAggregator.GetEvent<DeactivateExchangeRateEvent>().Publish(
                this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(rows[0]));
        }

        /// <summary>
        /// The open item command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void OpenItemCommandHandler(object obj)
        {
            var rows = this.m_ListPresenter.SelectedRows;

            if (rows.Count != 1)
            {
                this.m_MessageBoxService.Alert(
                    Resources.OpenExchangeRateCaption,
                    Resources.OpenExchangeRateMessage,
                    Resources.OpenExchangeRateExplanation);

                return;
            }

            string viewUri = string.Format("view://exchangeRate//{0}", rows[0].Id);
            var viewAlreadyExists = this.m_ChildFormsRegion.GetView(viewUri);

            if (viewAlreadyExists != null)
            {
                this.m_ChildFormsRegion.Activate(viewAlreadyExists);
                return;
            }

            // A fresh editor is resolved by name and added to the region under the key before
            // OpenEntity loads the selected rate into it.
            IStaticDataEditorPresenter editor = this.m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://exchangeRate");
            this.m_ChildFormsRegion.Add(editor.View, viewUri);

            editor.OpenEntity(this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(rows[0]));
        }

        /// <summary>
        /// The new item command handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void NewItemCommandHandler(object obj)
        {
            IStaticDataEditorPresenter editor = this.m_UnityContainer.Resolve<IStaticDataEditorPresenter>("editor://exchangeRate");
            // Added without a key, so several new-rate editors can be open at once and none is
            // found by the lookup in OpenItemCommandHandler.
            this.m_ChildFormsRegion.Add(editor.View);

            editor.NewEntity();
        }

        /// <summary>
        /// Host Closed Event Handler
        /// </summary>
        public void HostClosed()
        {
            // Tolerates a null grid presenter and a null event aggregator, unsubscribing each
            // event only when its token was stored.
            this.m_ListPresenter?.HostClosed();

            if (this.m_EventAggregator == null)
            {
                return;
            }

            if (this.m_ExchangeRateSavedEventSubscriptionToken != null)
            {
                this.m_EventAggregator.GetEvent<ExchangeRateSavedEvent>().Unsubscribe(
                    this.m_ExchangeRateSavedEventSubscriptionToken);
            }

            if (this.m_ExchangeRateUpdatedEventSubscriptionToken != null)
            {
                this.m_EventAggregator.GetEvent<ExchangeRateUpdatedEvent>().Unsubscribe(
                    this.m_ExchangeRateUpdatedEventSubscriptionToken);
            }
        }

        /// <summary>
        /// The bind events.
        /// </summary>
        private void BindEvents()
        {
            this.m_ExchangeRateUpdatedEventSubscriptionToken =
                this.m_EventAggregator.GetEvent<ExchangeRateUpdatedEvent>().Subscribe(this.ExchangeRateUpdatedEventHandler);

            this.m_ExchangeRateSavedEventSubscriptionToken =
                this.m_EventAggregator.GetEvent<ExchangeRateSavedEvent>().Subscribe(this.ExchangeRateSavedEventHandler);
        }

        /// <summary>
        /// The Exchange Rate Saved Event Handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ExchangeRateSavedEventHandler(IEntityIdentifier obj)
        {
            // Any saved rate reloads the whole list; the identifier passed in is not used.
            this.RefreshData();
        }

        /// <summary>
        /// The Exchange Rate Updated Event Handler.
        /// </summary>
        /// <param name="obj">
        /// The object.
        /// </param>
        private void ExchangeRateUpdatedEventHandler(IEntityIdentifier obj)
        {
            // Same full reload as for a save, again ignoring which rate changed.
            this.RefreshData();
        }
    }
}
