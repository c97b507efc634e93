/*
 * Runs an action with retries after timeouts and is disposable.
 */
using System;

namespace CYRETIX.Common.RetryPatterns
{
    public interface IRetryAfterTimeOutController : IDisposable
    {
        void Execute(Action action);
    }
}
