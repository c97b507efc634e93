using System.ComponentModel;

namespace CYRETIX.Common
{
    /// <summary>
    /// A <see cref="BackgroundWorker"/> behind an interface, so that its users can be tested; see <see cref="WrappedBackgroundWorker"/>.
    /// </summary>
    public interface IBackgroundWorker
    {
        bool CancellationPending { get; }
        bool IsBusy { get; }
        bool WorkerReportsProgress { get; set; }
        bool WorkerSupportsCancellation { get; set; }

        void CancelAsync();
        void ReportProgress(int percentProgress, object userState);
        void ReportProgress(int percentProgress);
        void RunWorkerAsync(object argument);
        void RunWorkerAsync();

        event DoWorkEventHandler DoWork;
        event ProgressChangedEventHandler ProgressChanged;
        event RunWorkerCompletedEventHandler RunWorkerCompleted;
    }
}
