/*
 * Tracks pending asynchronous operations by Guid, pairing each id with a success callback and a
 * fail callback of caller-chosen delegate types. A caller registers an id with AddSyncId and later
 * takes back its callbacks with RemoveSyncId, which also drops the id. Enumerating yields the ids
 * still pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure
{
    public class AsyncDelegateManager<TSuccessDelegate, TFailDelegate>
        : IEnumerable<Guid>
    {
        private readonly Dictionary<Guid, DelegateHolder> m_AsyncIdList;

        public AsyncDelegateManager()
        {
            m_AsyncIdList = new Dictionary<Guid, DelegateHolder>();
        }

        public bool HasMarkers
        {
            get { return m_AsyncIdList.Count > 0; }
        }

        public int Count
        {
            get { return m_AsyncIdList.Count; }
        }

        public void AddSyncId(Guid guid, TSuccessDelegate successCallback, TFailDelegate failCallback)
        {
            // A duplicate id is ignored, so the callbacks registered first stay in place.
            if (m_AsyncIdList.ContainsKey(guid)) return;
            m_AsyncIdList.Add(
                guid,
                new DelegateHolder()
                {
                    SuccessDelegate = successCallback,
                    FailDelegate = failCallback
                });
        }

        /// <summary>
        /// Returns null for an unknown or already removed id, so a second removal of the same id
        /// gets no callbacks.
        /// </summary>
        public DelegateHolder RemoveSyncId(Guid syncId)
        {
            if (!m_AsyncIdList.ContainsKey(syncId))
                return null;

            var delegateCollection = m_AsyncIdList[syncId];
            m_AsyncIdList.Remove(syncId);
            return delegateCollection;
        }

        public IEnumerator<Guid> GetEnumerator()
        {
            // The live key collection is iterated, so adding or removing ids while a caller is
            // still enumerating makes the dictionary enumerator throw.
            foreach (var asyncId in m_AsyncIdList.Keys)
                yield return asyncId;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class DelegateHolder
        {
            public TSuccessDelegate SuccessDelegate { get; set; }
            public TFailDelegate FailDelegate { get; set; }
        }
    }
}
