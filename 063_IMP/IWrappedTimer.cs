/*
 * Timer control whose Start overloads mirror the constructor forms of System.Threading.Timer: a
 * callback alone, or a callback with state, due time and period given as int, long, TimeSpan or
 * uint.
 */
using System;
using System.Threading;

namespace CYRETIX.Common
{
    public interface IWrappedTimer
    {
        void Start(TimerCallback callback);
        void Start(TimerCallback callback, object state, int dueTime, int period);
        void Start(TimerCallback callback, object state, long dueTime, long period);
        void Start(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period);
        void Start(TimerCallback callback, object state, uint dueTime, uint period);
        void Stop();
    }
}
