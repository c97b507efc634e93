/*
 * Queues work items to a pool, with or without a state object.
 */
using System;

namespace CYRETIX.Common.Threading
{
    public interface IThreadPoolWrapper
    {
        void QueueUserWorkItem(Action<object> workItem);
        void QueueUserWorkItem(Action<object> workItem, object state);
    }
}
