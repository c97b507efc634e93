// Written for the build: the interface of WrappedBackgroundWorkerProvider that 204's collection note presenter holds
// its provider as; no file held it.
using System.ComponentModel;

namespace CYRETIX.Common
{
    public interface IBackgroundWorkerProvider
    {
        IBackgroundWorker GetBackgroundWorker(DoWorkEventHandler asyncDoWork, RunWorkerCompletedEventHandler onBackgroundWorkerCompleted);
    }
}
