using System.ComponentModel;

namespace CYRETIX.Common
{
    public class WrappedBackgroundWorkerProvider : IBackgroundWorkerProvider
    {
        public IBackgroundWorker GetBackgroundWorker(DoWorkEventHandler asyncDoWork, RunWorkerCompletedEventHandler onBackgroundWorkerCompleted)
        {
            var worker = new WrappedBackgroundWorker();
            worker.DoWork += asyncDoWork;
            worker.RunWorkerCompleted += onBackgroundWorkerCompleted;
            return worker;
        }
    }
}
