using System;
using System.Threading;

namespace CYRETIX.Common
{
    /// <summary>
    /// Provides a mechanism for executing a method on a thread pool thread at specified intervals.
    /// </summary>
    public class WrappedTimer : IWrappedTimer
    {
        // ReSharper disable InconsistentNaming
        private Timer m_Timer;
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Starts a new Timer.
        /// </summary>
        /// <param name="callback">A TimerCallback delegate representing a method to be executed.</param>
        /// <remarks>
        ///     There is NO default time.
        /// </remarks>
        public void Start(TimerCallback callback)
        {
            Stop();
            m_Timer = new Timer(callback);
        }

        /// <summary>
        /// Starts a new Timer.
        /// </summary>
        /// <param name="callback">A TimerCallback delegate representing a method to be executed.</param>
        /// <param name="state">
        ///     An object containing information to be used by the callback method, or null.
        /// </param>
        /// <param name="dueTime">
        ///     The amount of time to delay before callback is invoked, in milliseconds. 
        ///     Specify Timeout.Infinite to prevent the timer from starting. Specify zero (0) to start the timer immediately.
        /// </param>
        /// <param name="period">
        ///     The time interval between invocations of callback, in milliseconds. 
        ///     Specify Timeout.Infinite to disable periodic signaling.
        /// </param>
        public void Start(TimerCallback callback, object state, int dueTime, int period)
        {
            Stop();
            m_Timer = new Timer(callback, state, dueTime, period);
        }

        /// <summary>
        /// Starts a new Timer.
        /// </summary>
        /// <param name="callback">A TimerCallback delegate representing a method to be executed.</param>
        /// <param name="state">
        ///     An object containing information to be used by the callback method, or null.
        /// </param>
        /// <param name="dueTime">
        ///     The amount of time to delay before callback is invoked, in milliseconds. 
        ///     Specify Timeout.Infinite to prevent the timer from starting. Specify zero (0) to start the timer immediately.
        /// </param>
        /// <param name="period">
        ///     The time interval between invocations of callback, in milliseconds. 
        ///     Specify Timeout.Infinite to disable periodic signaling.
        /// </param>
        public void Start(TimerCallback callback, object state, long dueTime, long period)
        {
            Stop();
            m_Timer = new Timer(callback, state, dueTime, period);
        }

        /// <summary>
        /// Starts a new Timer.
        /// </summary>
        /// <param name="callback">A TimerCallback delegate representing a method to be executed.</param>
        /// <param name="state">
        ///     An object containing information to be used by the callback method, or null.
        /// </param>
        /// <param name="dueTime">
        ///     The amount of time to delay before callback is invoked. 
        ///     Specify Timeout.Infinite to prevent the timer from starting. Specify zero (0) to start the timer immediately.
        /// </param>
        /// <param name="period">
        ///     The time interval between invocations of callback. 
        ///     Specify Timeout.Infinite to disable periodic signaling.
        /// </param>
        public void Start(TimerCallback callback, object state, TimeSpan dueTime, TimeSpan period)
        {
            Stop();
            m_Timer = new Timer(callback, state, dueTime, period);
        }

        /// <summary>
        /// Starts a new Timer.
        /// </summary>
        /// <param name="callback">A TimerCallback delegate representing a method to be executed.</param>
        /// <param name="state">
        ///     An object containing information to be used by the callback method, or null.
        /// </param>
        /// <param name="dueTime">
        ///     The amount of time to delay before callback is invoked, in milliseconds. 
        ///     Specify Timeout.Infinite to prevent the timer from starting. Specify zero (0) to start the timer immediately.
        /// </param>
        /// <param name="period">
        ///     The time interval between invocations of callback, in milliseconds. 
        ///     Specify Timeout.Infinite to disable periodic signaling.
        /// </param>
        [CLSCompliant(false)]
        public void Start(TimerCallback callback, object state, uint dueTime, uint period)
        {
            Stop();
            m_Timer = new Timer(callback, state, dueTime, period);
        }

        /// <summary>
        /// Stops the currently running Timer.
        /// </summary>
        public void Stop()
        {
            if (m_Timer == null)
            {
                return;
            }

            m_Timer.Dispose();
            m_Timer = null;
        }
    }
}
