using System;
using System.Threading;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.MessageLogService
{
    /// <summary>
    /// Runs a piece of work again when it throws (a deadlock or a dropped connection while MessageLogService saves a message log):
    /// after the first try up to <c>retryCount</c> more, <c>timeInMsBetweenRetries</c> apart; the last failure is thrown on.
    /// </summary>
    public class RetryDelegateHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(RetryDelegateHandler));

        public T RetryHandler<T>(int retryCount, int timeInMsBetweenRetries, Func<T> delegateRequiringRetry)
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    return delegateRequiringRetry();
                }
                catch (Exception ex) when (attempt < retryCount)
                {
                    Logger.Warn(x => x.Message("Attempt {0} of {1} failed, trying again in {2} ms", attempt + 1, retryCount + 1, timeInMsBetweenRetries).Exception(ex));
                    Thread.Sleep(timeInMsBetweenRetries);
                }
            }
        }
    }
}
