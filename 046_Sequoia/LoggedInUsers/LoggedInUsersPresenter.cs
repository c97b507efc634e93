/*
 * Drives the modal dialog that lists logged-in users. ShowDialog starts a background fetch from
 * the licence service, then opens the dialog through the modal dialog service. When the fetch
 * succeeds, the grid presenter builds its grid, the users are bound as its data source, and its
 * view is hosted in the dialog. A summary of licensed maximum, formatted time and user count is
 * then pushed to the view. On failure the error is logged, RetryCommand is created and the view
 * shows an error; retrying reruns the whole fetch.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.Client.Core.Constants;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.LicenceService;

namespace CYRETIX.Sequoia.Client.Core.LoggedInUsers
{
    public class LoggedInUsersPresenter : ILoggedInUsersPresenter
    {
        #region Private Members
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly ILoggedInUsersView m_View;
        /// <summary>
        /// Not readonly because the LicenceServiceClient property fills it on first use.
        /// </summary>
        private ILicenceServiceClient m_LicenceServiceClient;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ISequoiaEntityGridPresenter<LoggedInUser> m_GridPresenter;
       
        #endregion

        #region Construcors

        public LoggedInUsersPresenter(IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory,
            ILoggedInUsersView view, ISequoiaEntityGridPresenter<LoggedInUser> gridPresenter, IModalDialogService modalDialogService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_GridPresenter = gridPresenter;
            ModalDialogService = modalDialogService;
            m_CommandFactory = delegateCommandFactory;
            // Hands the view a back-reference. The view relies on it for the OK button and for
            // teardown, so both are wired once construction finishes.
            m_View.SetPresenter(this);
        }
        #endregion 

        protected IModalDialogService ModalDialogService { get; }

        #region IModalDialogPresenter Members

        public object View
        {
            get { return m_View; }
        }

        public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

        public object GetDialogOutput()
        {
            // The dialog produces no output value.
            return null;
        }

        /// <summary>
        /// Nothing here assigns AcceptCommand, yet the view's OK button executes it. A caller must
        /// therefore set it before OK can be clicked.
        /// </summary>
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }

        #endregion

        #region Implementation of IConsolePresenter

        public void ShowDialog()
        {
            // FetchDataAsync marks the view busy synchronously before returning, so the dialog is
            // already busy when it appears. The result from ShowDialog is not used.
            FetchDataAsync();
            object result;
            ModalDialogService.ShowDialog(this, out result);
        }

        /// <summary>
        /// Called when the console is closed to allow the presenter to do any cleanup.
        /// </summary>
        public void TearDown()
        {
            ((ISequoiaEntityGridPresenter)m_GridPresenter)?.HostClosed();
        }

        #endregion

        #region Implementation of IFetchLogdedInUsersPresenter

        /// <summary>
        /// Fetchs the logged in users 
        /// </summary>
        private void FetchDataAsync()
        {
            var factory = new WrappedBackgroundWorkerProvider();
            // The first delegate makes the service call and stores its reply in args.Result; the
            // second handles completion. Error must be checked before Result is read, because
            // RunWorkerCompletedEventArgs.Result throws when Error is set.
            var backgroundWorker = factory.GetBackgroundWorker(
                delegate (object sender, DoWorkEventArgs args)
                {
                    // This is where the licence client is created on the first fetch. Later
                    // fetches reuse it.
                    args.Result = LicenceServiceClient.GetLoggedInUserInformation();
                }, delegate (object sender, RunWorkerCompletedEventArgs args)
                {
                    try
                    {
                        if (args.Error != null)
                        {
                            ShowErrorView(args.Error);
                        }
                        else
                        {
                            // A reply of any other type throws InvalidCastException here, which
                            // the catch below turns into the error view.
                            var backGroundWorkerResult = (LoggedInUserInformation)args.Result;
                            // Runs on every successful fetch, retries included.
                            m_GridPresenter.BuildGrid("grid://LoggedInUserGridBuilder");
                            // A null LoggedInUsers list makes the BindingList constructor throw,
                            // and that error also ends in the error view.
                            m_GridPresenter.DataSource =
                                new BindingList<LoggedInUser>(backGroundWorkerResult.LoggedInUsers);
                            m_View.SetLoggedInUsersGrid(m_GridPresenter.View);

                            var loggedInUsersViewObject = new LoggedInUsersViewObject
                            {
                                MaxConcurrentUsers = backGroundWorkerResult.MaxConcurrentUsers,
                                CurrentDate = FormattedDateTime(),
                                NumberOfLoggedInUsers = backGroundWorkerResult.LoggedInUsers.Count
                            };
                            m_View.SetBindingSource(loggedInUsersViewObject);

                            // Cleared only once the grid and the summary are both in place.
                            m_View.IsBusy = false;
                        }
                    }
                    catch (Exception exception)
                    {
                        // Failures while building or binding the grid get the same error display
                        // as service failures.
                        ShowErrorView(exception);
                    }
                });

            // Set before the worker starts, so the busy state is in place before the completion
            // delegate can clear it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Created on first access and then kept, so a retry does not ask the factory for another
        /// client.
        /// </summary>
        private ILicenceServiceClient LicenceServiceClient => (m_LicenceServiceClient ??
            (m_LicenceServiceClient = m_ServiceClientFactory.GetServiceClient<ILicenceServiceClient>()));

        /// <summary>
        /// Builds the short time, a space, then the short date, both formatted for the current
        /// culture. The view adds "as of " in front.
        /// </summary>
        private string FormattedDateTime()
        {
            DateTime dateTimeNow = DateTime.Now;
            string time = dateTimeNow.ToString("t");
            string date = dateTimeNow.ToString("d");
        
            var currentDateTime = new StringBuilder();
            currentDateTime.Append(time);
            currentDateTime.Append(" ");
            currentDateTime.Append(date);
         
            return currentDateTime.ToString();
        }

        private void ShowErrorView(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when fetching up the CrmCdsAdditionalInformation list").Exception(ex));
            // A fresh command is created on each failure. RetryCommand stays null until the first
            // failure.
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            m_View.ShowError(ErrorCodes.LoggedInUsersFetchDataError, Resources.LoogedInUsersActivityName,
                Resources.LoogedInUsersErrorMessage, "Retry");
        }

        private void RetryCommandHandler(object obj)
        {
            // Reruns the full fetch, including setting the busy flag and rebuilding the grid.
            FetchDataAsync();
        }

        /// <summary>
        /// Retry Command
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        #endregion
    }
}
