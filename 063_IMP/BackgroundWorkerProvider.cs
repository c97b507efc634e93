// Written for the build: the static source of background workers that the client parts call as
// CYRETIX.Common.BackgroundWorkerProvider.GetNewBackgroundWorker() (177's find-entities dialog, 010, 027, 046, 055, …) and then
// wire up themselves; a new WrappedBackgroundWorker each time.
namespace CYRETIX.Common
{
    public static class BackgroundWorkerProvider
    {
        public static IBackgroundWorker GetNewBackgroundWorker()
        {
            return new WrappedBackgroundWorker();
        }
    }
}
