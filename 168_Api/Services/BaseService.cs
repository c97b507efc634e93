using System;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Api.Services
{
    /// <summary>
    /// Base of the Api services (written for the build from its callers, SequoiaApiServiceBase and the services
    /// derived from it): error logging under an error code, and the dispose pattern the services hook into.
    /// </summary>
    public abstract class BaseService : IDisposable
    {
        /// <summary>
        /// Logs the exception under a new error code and returns the code, which the caller hands back in its response.
        /// </summary>
        protected Guid LogError(ILoggingService logger, Exception ex)
        {
            var id = Guid.NewGuid();
            logger.Error(string.Format(Properties.Resources.ExceptionOccured, id, ex.Message), ex);
            return id;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedObjects();
            }
            DisposeUnmanagedObjects();
        }

        protected virtual void DisposeManagedObjects()
        {
        }

        protected virtual void DisposeUnmanagedObjects()
        {
        }
    }
}
