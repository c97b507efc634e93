/*
 * Hands out auto-reset events behind IAutoResetEvent; each call creates a fresh event, so callers
 * never share one.
 */
using System;
using System.Threading;

namespace CYRETIX.Common.Threading
{
    public class ThreadingFactory : IThreadingFactory
    {
        public IAutoResetEvent GetAutoResetEvent()
        {
            return new AutoResetEventWrapper();
        }

        private sealed class AutoResetEventWrapper : IAutoResetEvent
        {
            /// <summary>
            /// false makes the event start unsignalled, so a WaitOne before any Set waits for Set
            /// or the timeout.
            /// </summary>
            private readonly AutoResetEvent m_AutoResetEvent = new AutoResetEvent(false);

            public bool WaitOne(TimeSpan timeout)
            {
                return m_AutoResetEvent.WaitOne(timeout);
            }

            public bool Set()
            {
                return m_AutoResetEvent.Set();
            }
        }
    }
}
