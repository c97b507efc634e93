/*
 * Adapts System.ComponentModel.BackgroundWorker to the IBackgroundWorker interface by forwarding
 * every member to one inner instance created in the constructor. Properties, methods and event
 * add/remove accessors pass straight through, so handlers are attached to the inner worker and its
 * threading and exception rules apply unchanged. Subclasses reach the inner worker through the
 * protected property, which cannot be replaced after construction.
 */
using System.ComponentModel;

namespace CYRETIX.Common
{
    public class WrappedBackgroundWorker : IBackgroundWorker
    {
        protected BackgroundWorker BackgroundWorker { get; private set; }

        public bool CancellationPending
        {
            get { return BackgroundWorker.CancellationPending; }
        }

        public bool IsBusy
        {
            get { return BackgroundWorker.IsBusy; }
        }

        public bool WorkerReportsProgress
        {
            get { return BackgroundWorker.WorkerReportsProgress; }
            // Must be true before ReportProgress is called, or the inner worker throws
            // InvalidOperationException.
            set { BackgroundWorker.WorkerReportsProgress = value; }
        }

        public bool WorkerSupportsCancellation
        {
            get { return BackgroundWorker.WorkerSupportsCancellation; }
            // Must be true before CancelAsync, which otherwise throws InvalidOperationException;
            // cancellation is only a request that DoWork must poll through CancellationPending.
            set { BackgroundWorker.WorkerSupportsCancellation = value; }
        }

        /// <summary>
        /// Initializes a new instance of the WrappedBackgroundWorker class.
        /// </summary>
        public WrappedBackgroundWorker()
        {
            BackgroundWorker = new BackgroundWorker();
        }

        #region Methods

        public void CancelAsync()
        {
            BackgroundWorker.CancelAsync();
        }

        public void ReportProgress(int percentProgress, object userState)
        {
            BackgroundWorker.ReportProgress(percentProgress, userState);
        }

        public void ReportProgress(int percentProgress)
        {
            BackgroundWorker.ReportProgress(percentProgress);
        }

        public void RunWorkerAsync(object argument)
        {
            // Throws InvalidOperationException while IsBusy is true, so one run must complete
            // before the next starts.
            BackgroundWorker.RunWorkerAsync(argument);
        }

        public void RunWorkerAsync()
        {
            BackgroundWorker.RunWorkerAsync();
        }

        #endregion

        #region Events

        public event DoWorkEventHandler DoWork
        {
            add { BackgroundWorker.DoWork += value; }
            remove { BackgroundWorker.DoWork -= value; }
        }

        public event ProgressChangedEventHandler ProgressChanged
        {
            add { BackgroundWorker.ProgressChanged += value; }
            remove { BackgroundWorker.ProgressChanged -= value; }
        }

        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add { BackgroundWorker.RunWorkerCompleted += value; }
            remove { BackgroundWorker.RunWorkerCompleted -= value; }
        }

        #endregion
    }
}
