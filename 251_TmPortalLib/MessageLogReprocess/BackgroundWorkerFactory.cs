using CYRETIX.Common;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    /// <summary>
    /// BackgroundWorker Factory
    /// </summary>
    public class BackgroundWorkerFactory
    {
        /// <summary>
        /// Get new BackgroundWorker
        /// </summary>
        /// <returns>IBackgroundWorker</returns>
        public IBackgroundWorker GetBackgroundWorker()
        {
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorker();
            return backgroundWorker;
        }
    }
}
