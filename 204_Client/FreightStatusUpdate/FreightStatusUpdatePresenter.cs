/*
 * Fetches freight status updates for one related entity on a background worker and shows them in a
 * toolbar grid, with a summary of the selected row. The constructor creates the view object, wires
 * the retry command, registers with the view and binds the grid to the view object's detail list.
 * Open stores the parent identifier and runs the retry command, which does the fetch. On success
 * the result is loaded into the view object and the selection handler is attached; any failure
 * goes to HandleError, which puts the view into its error state. HostClosed detaches handlers and
 * clears the view object, so a callback that arrives later stops early.
 */
namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.TransportationService;

    #endregion

    public class FreightStatusUpdatePresenter : IFreightStatusUpdatePresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Static Fields

        /// <summary>
        /// One logger shared by all instances, keyed to this presenter's type.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        private readonly IToolbarGridPresenter<FreightStatusUpdateDetailViewObject> m_GridPresenter;

        private readonly ITransportationServiceClient m_TransportationServiceClient;

        /// <summary>
        /// Null until Open is called; both the worker and the error log read it.
        /// </summary>
        private IEntityIdentifier m_RelatedEntityIdentifier;

        /// <summary>
        /// Set when a fetch starts and cleared on the success path or in HandleError, so a retry
        /// while a fetch is running does nothing.
        /// </summary>
        private bool m_FetchingData;

        private FreightStatusUpdateViewObject m_ViewObject;

        /// <summary>
        /// Created in SetupGrid and shared by the grid, as its data source, and by the summary
        /// selection handler.
        /// </summary>
        private BindingSource m_SummaryBindingSource;

        #endregion

        #region Ctors

        public FreightStatusUpdatePresenter(
            IFreightStatusUpdateView view,
            IToolbarGridPresenter<FreightStatusUpdateDetailViewObject> gridPresenter,
            IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory delegateCommandFactory)
        {
            View = view;
            m_GridPresenter = gridPresenter;

            m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
            // Must exist before SetupGrid runs, because SetupGrid binds to its StatusUpdateDetails
            // list.
            m_ViewObject = new FreightStatusUpdateViewObject();

            SetupCommands(delegateCommandFactory);

            View.SetPresenter(this);

            // Runs last, after the view object exists and the view has its presenter, since it
            // reads m_ViewObject and hands the grid view to View.
            SetupGrid();
        }

        #endregion

        #region Implementation of IFreightStatusUpdatePresenter

        public object ViewObject
        {
            get { return m_ViewObject; }
        }

        public IFreightStatusUpdateView View { get; private set; }

        public ICommand RetryCommand { get; private set; }


        #endregion

        #region Implementation of IBaseAsynchronousDataViewPresenter

        public void Open(IEntityIdentifier parent)
        {
            m_RelatedEntityIdentifier = parent;
            // The first load goes through the same command as a retry, so the m_FetchingData guard
            // also covers it.
            RetryCommand.Execute(null);
        }

        /// <summary>
        /// Never cancels closing.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
            if (m_SummaryBindingSource != null)
            {
                m_SummaryBindingSource.CurrentChanged -= SummaryBindingSourceCurrentChangedHandler;
            }

            // Clearing m_ViewObject tells a fetch still in flight to return without touching the
            // view.
            m_GridPresenter?.HostClosed();

            m_ViewObject = null;
        }

        #endregion

        #region Private Methods

        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand =
                delegateCommandFactory.CreateDelegateCommand<object>(
                    RetryCommandHandler);
        }

        /// <summary>
        /// Retry to get Freight status updates.
        /// </summary>
        /// <param name="obj">not used as of now.</param>
        private void RetryCommandHandler(object obj)
        {
            // Is data ready to be fetched
            if (m_FetchingData)
            {
                // No? Return
                return;
            }

            m_FetchingData = true;

            // The view stays busy until the success path or HandleError clears the flag.
            View.IsBusy = true;

            var wrappedBackgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            // The first delegate runs off the UI thread. BackgroundWorker raises the completion
            // delegate on the context that started it, which is the UI thread when the start comes
            // from the UI.
            var backgroundWorker = wrappedBackgroundWorkerProvider.GetBackgroundWorker(
                delegate(object sender, DoWorkEventArgs args)
                {
                    // An exception thrown by the service call arrives in the completion delegate
                    // as args.Error.
                    args.Result = m_TransportationServiceClient.GetFreightStatusUpdate(
                        m_RelatedEntityIdentifier);
                },
                delegate(object sender, RunWorkerCompletedEventArgs args)
                {
                    try
                    {
                        if (args.Error != null)
                        {
                            Logger.Error(x => x.Message(
                                "Failed to retreive FSU related to {0} with ID: [{1}]",
                                m_RelatedEntityIdentifier.EntityType, m_RelatedEntityIdentifier.Id)
                                .Exception(args.Error));
                            HandleError(args.Error);
                        }
                        else
                        {
                            // Has this object being closed?
                            if (m_ViewObject == null)
                            {
                                // Yes? then we are done.
                                return;
                            }

                            // The "as" cast yields null when the result is not an
                            // IFreightStatusUpdate, and that null is passed to Load.
                            var updatesViewObject = args.Result as IFreightStatusUpdate;

                            // Load returned data
                            m_ViewObject.Load(updatesViewObject);

                            // Removing the handler before adding it keeps exactly one subscription
                            // across repeated retries; removing a handler that is not attached
                            // does nothing.
                            m_SummaryBindingSource.CurrentChanged -=
                                SummaryBindingSourceCurrentChangedHandler;
                            m_SummaryBindingSource.CurrentChanged +=
                                SummaryBindingSourceCurrentChangedHandler;
                            // Current is null when the list is empty, so the summary is only set
                            // when there is at least one row.
                            if (m_SummaryBindingSource.Current != null)
                            {
                                View.SetSummaryBindingSource((FreightStatusUpdateDetailViewObject)m_SummaryBindingSource.Current);
                            }

                            View.IsBusy = false;

                            m_FetchingData = false;
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches failures inside the completion path itself, then still resets
                        // the view through HandleError.
                        Logger.Warn(x => x.Message(
                            "An unexpected exception occured on the callback for Freight Status Updates. This might be because the view was closed before the callback was invoked.")
                            .Exception(e));
                        HandleError(e);
                    }
                });

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Ignores the exception's own text and shows fixed messages. Clearing m_FetchingData lets
        /// the retry command run again.
        /// </summary>
        private void HandleError(Exception e)
        {
            View.ActivityName = "Fetching Freight Status Updates";
            View.ErrorMessage = "Failure retrieving Freight Status Updates data";
            View.ErrorCode = "FSU fetch error";
            View.IsBusy = false;
            View.IsError = true;
            m_FetchingData = false;
        }

        private void SummaryBindingSourceCurrentChangedHandler(object sender, EventArgs e)
        {
            // Called when the grid selection moves; a null Current is passed to the view as null.
            View.SetSummaryBindingSource((FreightStatusUpdateDetailViewObject)m_SummaryBindingSource.Current);
        }

        private void SetupGrid()
        {
            m_GridPresenter.BuildGrid(@"grid://freightStatusUpdate");

            // The grid and the summary read the same binding source over the view object's
            // StatusUpdateDetails list, so the grid's current row drives the summary.
            m_SummaryBindingSource = new BindingSource {DataSource = m_ViewObject.StatusUpdateDetails};

            m_GridPresenter.DataSource = m_SummaryBindingSource;

            m_GridPresenter.AddStaticToolbarItem("Status Updates");

            // The grid's view is handed to the host view only after its data source and toolbar
            // are set.
            View.SetGridView(m_GridPresenter.View);
        }

        #endregion
    }
}
