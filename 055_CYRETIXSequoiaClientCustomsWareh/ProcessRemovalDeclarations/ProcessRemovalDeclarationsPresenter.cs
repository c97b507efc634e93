// Written for the build: the dialog presenter that CustomsWarehousingModule registers for IProcessRemovalDeclarationsPresenter and
// no file holds. The module controller resolves it and calls ProcessStockRemovals: it shows its dialog, and Begin asks the customs
// warehousing service to generate the removal declarations for the removals waiting (in the background, as the part's other
// presenters fetch), then reports how many were processed; a failure shows the error view with Retry.
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ProcessRemovalDeclarations
{
    /// <summary>
    /// Presenter behind the removal declarations dialog. ProcessStockRemovals fills in the
    /// description and shows the dialog. Begin runs the generation request on a background worker.
    /// Once a run succeeds, GetDialogOutput hands back the number of removals processed.
    /// </summary>
    public class ProcessRemovalDeclarationsPresenter : IProcessRemovalDeclarationsPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IProcessRemovalDeclarationsDialog m_View;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;
        /// <summary>
        /// Stays null until a generation run completes without error. After that it holds the count
        /// the service returned, so GetDialogOutput returns null when no run has succeeded.
        /// </summary>
        private int? m_StockRemovalsProcessed;

        public ProcessRemovalDeclarationsPresenter(IProcessRemovalDeclarationsDialog view, IServiceClientFactory serviceClientFactory,
            IDelegateCommandFactory delegateCommandFactory, IModalDialogService modalDialogService)
        {
            m_View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;

            BeginProcessCommand = delegateCommandFactory.CreateDelegateCommand<object>(BeginProcessCommandHandler);
            // Retry and Begin share one command, so the error view's Retry button reruns the whole
            // generation request from the start.
            RetryCommand = BeginProcessCommand;

            // Setting the view's Presenter binds the Begin button to BeginProcessCommand, so the
            // commands must be created before this assignment.
            m_View.Presenter = this;
        }

        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand BeginProcessCommand { get; set; }
        public ICommand RetryCommand { get; private set; }

        public object GetDialogOutput()
        {
            return m_StockRemovalsProcessed;
        }

        public void ProcessStockRemovals()
        {
            m_View.SetDescriptionText("Create the removal declarations for the stock removals that are waiting to be declared.");

            object result;
            // The out value of the modal dialog is discarded here.
            m_ModalDialogService.ShowDialog(this, out result);
        }

        private void BeginProcessCommandHandler(object obj)
        {
            // The busy view stays up while the worker runs. Both branches of the completion
            // callback clear it before doing anything else.
            m_View.IsBusy = true;

            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, args) =>
            {
                // Runs on the worker thread. The service's result travels back through args.Result
                // and is cast to int in the completion callback.
                args.Result = m_ServiceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>().GenerateRemovalDeclarations();
            }, (sender, args) =>
            {
                m_View.IsBusy = false;
                if (args.Error != null)
                {
                    Logger.Error(m => m.Message("An unexpected exception occured when generating the removal declarations").Exception(args.Error));
                    // On failure the count is left as it was and Begin stays enabled, so the user
                    // can retry from the error view or the button.
                    m_View.ShowError("7155700", "Process Removal Declarations", "Unable to generate the removal declarations");
                    return;
                }

                // For example, if the service returns 3, the description reads "3 stock removal(s)
                // processed." Begin is then disabled so the same dialog cannot run the generation
                // again.
                m_StockRemovalsProcessed = (int)args.Result;
                m_View.DisableProcessing();
                m_View.SetDescriptionText(String.Format("{0} stock removal(s) processed.", m_StockRemovalsProcessed));
            });

            // Starts the work and returns at once. The result arrives through the completion
            // callback above.
            backgroundWorker.RunWorkerAsync();
        }
    }
}
