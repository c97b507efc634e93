// Written for the build: the presenter of the job costing control editor (IJobCostingControlPresenter), which the module
// controller resolves for "Data - Job Costing - Job Costing Control" and opens: it fetches the enterprise's job costing control
// configuration from the job costing service, lets the user set the current invoicing period and saves it back.
using System;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingControl
{
    /// <summary>
    /// Loads the job costing control configuration off the UI thread and wraps it in a view object
    /// that the view binds to. Save writes that entity back. m_ViewObject is the state that Save,
    /// HostClosing and HostClosed all check; it stays null until a fetch succeeds.
    /// </summary>
    public class JobCostingControlPresenter : IJobCostingControlPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Null until OnConfigurationFetched succeeds, and null again after HostClosed. DoSave and
        /// HostClosing treat null as nothing to save.
        /// </summary>
        private JobCostingControlViewObject m_ViewObject;

        public JobCostingControlPresenter(IJobCostingControlView view, IServiceClientFactory serviceClientFactory,
                                          IDelegateCommandFactory commandFactory, IMessageBoxService messageBoxService)
        {
            View = view;
            m_MessageBoxService = messageBoxService;
            // One client is fetched here and used both from the worker's background body in Open
            // and from the UI thread in DoSave.
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            Save = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            // Retry just calls Open again, so a retried fetch goes through the same busy flag and
            // completion handler.
            RetryCommand = commandFactory.CreateDelegateCommand<object>(x => Open());
            // Registering with the view last means the view gets a presenter whose Save and
            // RetryCommand are already set; the view's SetViewObject reads Save.
            View.SetPresenter(this);
        }

        public IJobCostingControlView View { get; private set; }

        public ICommand Save { get; set; }

        public ICommand RetryCommand { get; private set; }

        /// <summary>Fetches the job costing control configuration in the background and shows it.</summary>
        public void Open()
        {
            // The configuration is passed out through arg.Result, and an exception thrown in the
            // body arrives as args.Error in OnConfigurationFetched.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) => { arg.Result = m_JobCostingServiceClient.GetJobCostingControlConfiguration(); },
                OnConfigurationFetched);
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void OnConfigurationFetched(object sender, RunWorkerCompletedEventArgs args)
        {
            // A null result is treated as a failure too. Error is tested first because reading
            // RunWorkerCompletedEventArgs.Result throws when the run failed.
            if (args.Error != null || args.Result == null)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when fetching the job costing control configuration").Exception(args.Error));
                View.ShowError(ErrorCodes.JobCostingControlEditorFetchDataError, "Fetching Job Costing Control", "An unexpected error occured when fetching the job costing control data. See error log for details", "Retry");
                return;
            }

            // The cast expects the service's result to be an IJobCostingControlConfiguration. The
            // new view object replaces any earlier one, so a retry after success rebinds the view.
            m_ViewObject = new JobCostingControlViewObject((IJobCostingControlConfiguration)args.Result);
            View.SetViewObject(m_ViewObject);
            View.IsBusy = false;
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        private bool DoSave()
        {
            // Returning false sends nothing, and lets HostClosing keep the window open when a
            // prompted save cannot proceed.
            if (m_ViewObject == null || !View.Validate())
            {
                return false;
            }

            // The call runs synchronously; if it throws, IsDirty stays true and the exception goes
            // to the caller.
            m_JobCostingServiceClient.SaveJobCostingControlConfiguration(m_ViewObject.WrappedEntity);
            // Clearing the flag stops HostClosing from prompting again for changes that are
            // already saved.
            m_ViewObject.IsDirty = false;
            return true;
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject == null || !m_ViewObject.IsDirty)
            {
                return;
            }

            // Cancel keeps the host open. Save keeps it open only when DoSave refuses. Any other
            // answer leaves cancel as passed in, so the host closes without saving.
            switch (m_MessageBoxService.PromptSave())
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.Save:
                    cancel = !DoSave();
                    break;
            }
        }

        public void HostClosed()
        {
            // With the view object gone, later Save clicks and close checks do nothing.
            m_ViewObject = null;
        }
    }
}
