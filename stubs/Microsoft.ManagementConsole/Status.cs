// Stand-in for the MMC 3.0 host API (Microsoft.ManagementConsole): the status objects the host passes to snap-in callbacks.
namespace Microsoft.ManagementConsole
{
    /// <summary>Progress reporting of a callback; the stand-in keeps the last report.</summary>
    public abstract class Status
    {
        public int WorkProcessed { get; private set; }
        public int TotalWork { get; private set; }
        public string StatusText { get; private set; }
        public bool CanCancel { get; set; }
        public bool IsCancelSignaled { get; private set; }

        public void ReportProgress(int workProcessed, int totalWork, string statusText)
        {
            WorkProcessed = workProcessed;
            TotalWork = totalWork;
            StatusText = statusText;
        }
    }

    /// <summary>Status of an asynchronous callback (expand, action, view initialisation).</summary>
    public sealed class AsyncStatus : Status
    {
        public bool IsCompleted { get; private set; }
        public bool Succeeded { get; private set; }

        public void EnableManualCompletion() { }

        public void Complete(string statusText, bool succeeded)
        {
            ReportProgress(TotalWork, TotalWork, statusText);
            IsCompleted = true;
            Succeeded = succeeded;
        }
    }

    /// <summary>Status of a synchronous callback (rename, delete, selection).</summary>
    public sealed class SyncStatus : Status
    {
    }
}
