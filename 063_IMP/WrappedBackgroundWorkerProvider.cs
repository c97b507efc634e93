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

        // the one-argument form 129's offline export editor calls, attaching RunWorkerCompleted itself (written for the build)
        public IBackgroundWorker GetBackgroundWorker(DoWorkEventHandler asyncDoWork)
        {
            return GetBackgroundWorker(asyncDoWork, null);
        }
    }
}
