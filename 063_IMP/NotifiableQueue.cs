using System;
using System.Collections.Generic;

namespace CYRETIX.Common
{
    /// <summary>
    /// A thread-safe first-in first-out queue that raises <see cref="Enqueued"/> each time an item is added.
    /// </summary>
    public class NotifiableQueue<T>
    {
        private readonly Queue<T> m_Queue = new Queue<T>();

        /// <summary>Raised after an item has been enqueued.</summary>
        public event EventHandler Enqueued;

        public int Count
        {
            get { lock (m_Queue) { return m_Queue.Count; } }
        }

        public void Enqueue(T item)
        {
            lock (m_Queue)
            {
                m_Queue.Enqueue(item);
            }
            Enqueued?.Invoke(this, EventArgs.Empty);
        }

        public T Dequeue()
        {
            lock (m_Queue)
            {
                return m_Queue.Dequeue();
            }
        }
    }
}
