/*
 * Opens file streams for reading or writing, logs any failure with the file name and rethrows the
 * original exception; callers own the returned stream and must dispose it.
 */
using System;
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.ReferenceDataDeploy
{
    internal class FileStreamFactory
    {
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public Stream CreateWriteableFileStream(string fileName)
        {
            try
            {
                m_Logger.DebugFormat("Creating writeable filestream for file; [{0}]", fileName);
                // OpenWrite creates a missing file and opens an existing one without truncating
                // it, so callers that need a fresh file delete the old one first.
                return new FileInfo(fileName).OpenWrite();
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while creating writeable filestream for file: [{0}]", ex, fileName);
                throw;
            }
        }

        public Stream CreateReadableFileStream(string fileName)
        {
            try
            {
                m_Logger.DebugFormat("Creating readable filestream for file; [{0}]", fileName);
                return new FileInfo(fileName).OpenRead();
            }
            catch (Exception ex)
            {
                m_Logger.ErrorFormat("Error while creating readable filestream for file: [{0}]", ex, fileName);
                throw;
            }
        }
    }
}
