/*
 * Loads the scheduled report history for a "History" tab without blocking the UI thread. Setup
 * marks the view busy and starts a background worker that calls the scheduled report service. Its
 * completion handler runs on the UI thread, wraps each returned record in a view object and
 * appends it to a binding list. It then builds the grid bound to that list and hands the grid
 * control to the view. Any failure is logged and shown on the view as an error, and the retry
 * command re-runs Setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ScheduledReportService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory
{
    public class ScheduledReportHistoryPresenter : IScheduledReportHistoryPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Private Members

        private readonly ISequoiaEntityGridPresenter<ScheduledReportHistoryViewObject> m_ScheduledReportHistoryGridPresenter;
        private readonly IScheduledReportHistoryView m_View;
        /// <summary>
        /// Target of RetryCommand. It is null until Setup assigns it, so executing the command
        /// before Setup throws NullReferenceException.
        /// </summary>
        private Action<object> m_RetryAction;
        private readonly IScheduledReportServiceClient m_ScheduledReportServiceClient;
        /// <summary>
        /// One list instance serves as the grid's data source. Results are appended to it on the UI
        /// thread in the completion handler.
        /// </summary>
        private readonly BindingList<ScheduledReportHistoryViewObject> m_ScheduledReportHistoryBindingList = new BindingList<ScheduledReportHistoryViewObject>();
        /// <summary>
        /// One logger shared by all instances, named after this class by reflecting on the
        /// declaring type of the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Constructor

        public ScheduledReportHistoryPresenter(ISequoiaEntityGridPresenter<ScheduledReportHistoryViewObject> scheduledReportHistoryGridPresenter, IUnityContainer unityContainer, IScheduledReportHistoryView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ScheduledReportHistoryGridPresenter = scheduledReportHistoryGridPresenter;
            m_View = view;
            m_View.SetPresenter(this);

            m_ScheduledReportServiceClient = serviceClientFactory.GetServiceClient<IScheduledReportServiceClient>();

            CreateCommands(commandFactory);
        }

        #endregion

        #region Create Commands

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            // The lambda reads m_RetryAction when the command executes, not when it is created, so
            // whatever Setup later assigns is what runs.
            RetryCommand = commandFactory.CreateDelegateCommand<object>(obj => m_RetryAction(obj));
        }

        #endregion

        #region Configure Grids 

        private void ConfigureScheduledReportHistoryGrid()
        {
            // Columns come from the named grid builder first. The data source is attached next,
            // and only then is the finished control handed to the view.
            m_ScheduledReportHistoryGridPresenter.BuildGrid(GridBuilderNames.ScheduleReportHistoryGridBuilderName);
            m_ScheduledReportHistoryGridPresenter.DataSource = m_ScheduledReportHistoryBindingList;
            m_View.SetScheduledReportHistoryGridControl(m_ScheduledReportHistoryGridPresenter.View);
        }

        #endregion

        #region IBaseAsynchronousDataViewPresenter implementation

        public string TabName
        {
            get { return "History"; }
        }

        public object View
        {
            get { return m_View; }
        }

        public ICommand RetryCommand { get; private set; }

        public void Setup()
        {
            // Retry repeats the whole fetch, including setting the busy flag and creating a new
            // background worker.
            m_RetryAction = obj => Setup();
            IBackgroundWorker worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object s, DoWorkEventArgs e)
                {
                    // This is executing in a background thread.
                    e.Result = m_ScheduledReportServiceClient.GetScheduledReportHistory();                    
                },
                delegate(object s, RunWorkerCompletedEventArgs e)
                {
                    // This is called in the UI thread - all updates to the UI must be done in this method
                    try
                    {
                        // An exception thrown by GetScheduledReportHistory on the worker thread
                        // arrives here as e.Error instead of propagating.
                        if (e.Error == null)
                        {
                            // A null result makes the foreach throw, and a result of another type
                            // fails the cast. Both land in the catch below and show the error
                            // view.
                            foreach (var historyItem in (IList<IScheduledReportHistory>)e.Result)
                            {
                                m_ScheduledReportHistoryBindingList.Add(new ScheduledReportHistoryViewObject(historyItem));
                            }
                            // The grid is built only after a successful load, so a failed first
                            // fetch gives the view no grid control, only the error.
                            ConfigureScheduledReportHistoryGrid();
                            m_View.IsBusy = false;
                        }
                        else
                        {
                            ShowErrorView(e.Error);
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowErrorView(ex);
                    }
                }
            );

            // Set before RunWorkerAsync so the view is busy before the worker can complete; the
            // success path clears it in the completion handler.
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        public void HostClosed()
        {
            m_ScheduledReportHistoryGridPresenter.HostClosed();
        }

        public void ShowErrorView(Exception exception)
        {
            // Logs the exception with a fixed message, then asks the view to show an error code, a
            // resource-based activity name and message, and a "Retry" label.
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch scheduled report history").Exception(exception));
            m_View.ShowError(ErrorCodes.ScheduledReportHistoryErrorCode,
                Resources.ScheduledReportHistoryPresenterFetchFailedActivityName,
                Resources.ScheduledReportHistoryPresenterFetchFailedErrorMessage, "Retry");
        }
        #endregion

    }
}
