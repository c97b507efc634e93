/*
 * Queues delegates on the .NET thread pool behind IThreadPoolWrapper; the work item runs later on
 * a pool thread with the given state, or null.
 */
using System;
using System.Threading;

namespace CYRETIX.Common.Threading
{
    public class ThreadPoolWrapper : IThreadPoolWrapper
    {
        public void QueueUserWorkItem(Action<object> workItem)
        {
            ThreadPool.QueueUserWorkItem(state => workItem(state));
        }

        public void QueueUserWorkItem(Action<object> workItem, object state)
        {
            ThreadPool.QueueUserWorkItem(s => workItem(s), state);
        }
    }
}
