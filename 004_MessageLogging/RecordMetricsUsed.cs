/*
 * Writes a timestamp to ApiUsed.txt under CYRETIX\Sequoia in the common application data folder,
 * at most once per calendar month for each instance, as a record that the API was used.
 * DoOutputMetric checks the last write time without the lock to handle the usual case cheaply. It
 * then checks again under the lock, so that of several threads racing past the first check, only
 * one writes.
 */
using System;
using CYRETIX.Common.FileSystem;

namespace CYRETIX.Sequoia.Api.MessageLogging
{
    public class RecordMetricsUsed : IRecordMetricsUsed 
    {
        private readonly IFileSystemFactory m_FileSystemFactory;

        private readonly object m_LockObject = new object();

        private DateTime? m_LastMetricUpdateTime;

        public RecordMetricsUsed(IFileSystemFactory fileSystemFactory)
        {
            m_FileSystemFactory = fileSystemFactory;
        }

        public void DoOutputMetric()
        {
            // DateTime.Now gives local time, and that local time is what gets stored and written.
            DateTime utcNow = DateTime.Now;
            if (!ShouldUpdateMetrics(utcNow)) return;

            lock (m_LockObject)
            {
                if (!ShouldUpdateMetrics(utcNow)) return;

                string commonApplicationDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                IDirectoryWrapper sequoiaDirectory = m_FileSystemFactory.GetDirectoryWrapper((PathWrapper.Combine(commonApplicationDirectory, @"CYRETIX\Sequoia")));
                IFileWrapper recordUsedMetricTextFile = m_FileSystemFactory.GetFileWrapper((PathWrapper.Combine(sequoiaDirectory.FullName, @"ApiUsed.txt")));
                m_LastMetricUpdateTime = utcNow;
                recordUsedMetricTextFile.WriteAllText(m_LastMetricUpdateTime.ToString());
            }
        }

        /// <summary>
        /// True when nothing has been written yet, or when now falls in a later year or a later
        /// month than the last write. For example, with a last write on 15 March, a call on 20
        /// March gives false and a call on 2 April gives true.
        /// </summary>
        private bool ShouldUpdateMetrics(DateTime now)
        {
            if (!m_LastMetricUpdateTime.HasValue) return true; 

            DateTime lastUpdateTime = m_LastMetricUpdateTime.Value; 
            
            if (now.Year > lastUpdateTime.Year || now.Month > lastUpdateTime.Month) return true;

            return false;
        }
    }
}
