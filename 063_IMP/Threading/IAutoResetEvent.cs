/*
 * Auto-reset event surface: a timed wait and signalling.
 */
using System;

namespace CYRETIX.Common.Threading
{
    public interface IAutoResetEvent
    {
        bool WaitOne(TimeSpan timeout);
        bool Set();
    }
}
