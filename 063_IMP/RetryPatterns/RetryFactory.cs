// Written for the build: the retry controllers behind IRetryFactory / IRetryAfterTimeOutController (RetryPatterns), which the
// report engine (102) uses around each print request and no file of the first commit holds: an action that times out is
// cleaned up after (the cleanup delegate) and run again, up to the given number of retries; the last timeout is thrown on.
using System;

namespace CYRETIX.Common.RetryPatterns
{
    public class RetryFactory : IRetryFactory
    {
        public IRetryAfterTimeOutController GetTimeOutRetryController(int timesToRetry)
        {
            return new RetryAfterTimeOutController(timesToRetry, null);
        }

        public IRetryAfterTimeOutController GetTimeOutRetryController(int timesToRetry, Action cleanupDelegate)
        {
            return new RetryAfterTimeOutController(timesToRetry, cleanupDelegate);
        }
    }

    public class RetryAfterTimeOutController : IRetryAfterTimeOutController
    {
        private readonly int m_TimesToRetry;
        private readonly Action m_CleanupDelegate;

        public RetryAfterTimeOutController(int timesToRetry, Action cleanupDelegate)
        {
            m_TimesToRetry = timesToRetry;
            m_CleanupDelegate = cleanupDelegate;
        }

        public void Execute(Action action)
        {
            for (var retries = 0; ; retries++)
            {
                try
                {
                    action();
                    return;
                }
                catch (TimeoutException) when (retries < m_TimesToRetry)
                {
                    m_CleanupDelegate?.Invoke();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
