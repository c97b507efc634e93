/*
 * Loads the state of one CDS declaration, identified by a local reference number, on a background
 * worker and binds the result to the view. The constructor links the view to this presenter and
 * builds the retry and close commands. Setup stores the reference number and starts the fetch.
 * Retry repeats the fetch with that stored number, and close publishes it in an event. Failures,
 * whether in the fetch or in binding, are logged and then reported through the view's error
 * display.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor
{
    using Events;

    internal class CdsDeclarationStatePresenter : ICdsDeclarationStatePresenter
    {
        /// <summary>
        /// A single logger, shared by all instances and keyed to this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        
        public ICommand RetryCommand { get; private set; }

        public ICdsDeclarationStateView View { get; set; }

        public ICommand CloseViewCommand { get; set; }

        /// <summary>
        /// Set by Setup only when it is given a non-empty value, and reused by both the retry and
        /// close handlers.
        /// </summary>
        private string m_LocalReferenceNumber;

        /// <summary>
        /// The client is created on first access and then cached. That first access happens inside
        /// the worker's work delegate, so it runs off the calling thread.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        public CdsDeclarationStatePresenter(IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory, ICdsDeclarationStateView view, IEventAggregator eventAggregator)
        {
            m_ServiceClientFactory = serviceClientFactory;
            View = view;
            m_EventAggregator = eventAggregator;
            // The view gets its presenter before the commands exist, so the view should not read
            // RetryCommand or CloseViewCommand during SetPresenter.
            View.SetPresenter(this);
            CreateCommands(delegateCommandFactory);
        }

        public void Setup(string localReferenceNumber)
        {
            // For a null or empty number, a blank state object is bound and no fetch starts. Any
            // earlier stored number is left unchanged.
            if (string.IsNullOrEmpty(localReferenceNumber))
            {
                View.SetBindingSource(new CdsDeclarationStateViewObject());
                return;
            }

            m_LocalReferenceNumber = localReferenceNumber;

            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            var wrappedBackgroundProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = wrappedBackgroundProvider.GetBackgroundWorker(
                (o, e) => {
                             // This runs on the worker thread. Failures here are handled in
                             // FetchDataCompleted through e.Error, not in this delegate.
                             var state = new CdsDeclarationStateViewObject(CdsDeclarationServiceClient.GetCdsDeclarationState(m_LocalReferenceNumber));

                             e.Result = state;
                         },
                (o, e) => FetchDataCompleted(o, e));

            // IsBusy is cleared only on the success path in FetchDataCompleted. Both error paths
            // leave it true.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
        }

        private void CloseViewCommandHandler(object obj)
        {
            // Listeners get the stored number, which is null if Setup never received a non-empty
            // one.
            m_EventAggregator.GetEvent<CloseDeclarationStateViewEvent>().Publish(m_LocalReferenceNumber);
        }

        private void RetryCommandHandler(object obj)
        {
            // There is no guard here, so the fetch runs even if Setup never stored a number.
            FetchDataAsync();
        }

        private void ShowErrorView(string action)
        {
            // The action text is inserted into both the title and the message; for example,
            // "Fetching" gives the title "Fetching CDS Declaration State".
            View.ShowError("810012", string.Format("{0} CDS Declaration State", action), string.Format("An unexpected error occured when {0} Declaration State. If this problem persists, please contact the CYRETIX Helpdesk.", action), "Retry");
        }
        
        private void FetchDataCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationStateEditorView").Exception(e.Error));
                    ShowErrorView("Fetching");
                    return;
                }
                // The cast relies on the work delegate having set a CdsDeclarationStateViewObject
                // as the result. An exception thrown while binding falls to the catch below and is
                // reported like a fetch error.
                View.SetBindingSource(((CdsDeclarationStateViewObject) e.Result));
                View.IsBusy = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationStateEditorView").Exception(ex));
                ShowErrorView("Fetching");
            }
        }
    }
}
