using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController
{
    /// <summary>
    /// A save failed behaviour to deal with concurrency issues when saving entities.
    /// </summary>
    internal class ConcurrencyFailureBehaviour : ISaveFailedBehaviour
    {
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Instantiates a new instance of a ConcurrencyFailureBehaviour.
        /// </summary>
        /// <param name="persistenceManager">The associated <see cref="PersistenceManager"/>.</param>
        public ConcurrencyFailureBehaviour(PersistenceManager persistenceManager)
        {
            PersistenceManager = persistenceManager;
        }

        /// <summary>
        /// Gets the Persistence Manager.
        /// </summary>
        protected PersistenceManager PersistenceManager { get; private set; }

        /// <summary>
        /// Attempts to handle a save failure.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="handled">if set to <c>true</c> [handled].</param>
        public void HandleFailure(Exception exception, ref bool handled)
        {
            // don't handle this exception if it isn't a save exception.
            if (!(exception is PersistenceManagerSaveException))
            {
                return;
            }

            // only interested in concurrency exceptions
            if (!exception.Message.Contains("Save failed - Concurrency violation"))
            {
                return;
            }

            handled = true;

            // allow the user to resolve the concurrency.
            var result = ConcurrencyResolutionDialog.ShowConcurrencyDialog();

            Logger.Info(x => x.Message("Concurrency resolution strategy was: [{0}]", result.ToString()));

            if (result == ConcurrencyResolutionStrategy.None)
            {
                // dialog was cancelled
                return;
            }

            var saveException = (PersistenceManagerSaveException) exception;
            var entitiesWithError = saveException.SaveResult.EntitiesWithErrors;

            var concurrencyResolver = new ConcurrencyResolver();

            concurrencyResolver.ResolveConflict(PersistenceManager, entitiesWithError, result);
        }
    }
}
