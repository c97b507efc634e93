/*
 * Creates timeout retry controllers for a retry count, optionally with a cleanup action.
 */
using System;

namespace CYRETIX.Common.RetryPatterns
{
    public interface IRetryFactory
    {
        IRetryAfterTimeOutController GetTimeOutRetryController(int timesToRetry);
        IRetryAfterTimeOutController GetTimeOutRetryController(int timesToRetry, Action cleanupDelegate);
    }
}
