/*
 * Runs a long-lived change subscription for one entity type's table. The RPC-callable entry point
 * stores the service key, notification manager and persistence manager in static fields, then
 * creates a SqlWatcher for the entity's table and subscribes it. Each DataChanged event the
 * watcher raises is forwarded as a 'Table Changed' message on the stored service key. The fields
 * are static in a generic class, so each TEntity has its own copy, and a second call for the same
 * TEntity overwrites the first call's values.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel.NotificationPublishers
{
    public class DataUpdatePublisher<TEntity> where TEntity : Entity
    {
        #region Static Members

        private static Guid m_ServiceKey;
        private static INotificationManager m_NotificationManager;
        private static PersistenceManager m_PeristenceManager;
        private static SqlWatcher m_SqlWatcher;

        [AllowRpc]
        public static void DataSubcriptionService(Guid serviceKey, INotificationManager manager, PersistenceManager serverPersistenceManager)
        {
            m_ServiceKey = serviceKey;
            m_NotificationManager = manager;
            m_PeristenceManager = serverPersistenceManager;
            var evt = new AutoResetEvent(false);


            TraceFns.WriteLine(string.Format("DataUpdatePublisherService<{0}> started", typeof(TEntity).Name));
            TraceFns.WriteLine(string.Format("ServiceKey = {0}", serviceKey));
            Trace.Write(string.Format("Starting SQL subcription for '{0}'...", typeof(TEntity).Name));
            
            m_SqlWatcher = new SqlWatcher(typeof(TEntity));
            // Starts the change window when the service begins, so the first query covers only
            // rows modified after this moment.
            m_SqlWatcher.LastQueryTime = DateTime.Now;
            m_SqlWatcher.DataChanged += m_ChangeNotifier_DataChanged;

            Trace.WriteLine("Done");
            m_SqlWatcher.Subscribe();
            // evt is local and nothing here sets it, so this call blocks and does not return once
            // the subscription is running.
            evt.WaitOne();
        }

        static void m_ChangeNotifier_DataChanged(object sender, EventArgs e)
        {
            Trace.WriteLine(string.Format("Sending notification on service '{0}'", m_ServiceKey));
            m_NotificationManager.Send(m_ServiceKey, "Table Changed", 100);
        }

        #endregion

    }
}
