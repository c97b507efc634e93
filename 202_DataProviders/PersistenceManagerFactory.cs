/*
 * Creates a PersistenceManager for the "default" data source and logs it in. Construction is
 * retried up to five times, with a 200 ms pause after each failure except the last.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    using System;
    using System.Threading;
    using CYRETIX.Common.Logging;
    using FensaFen.Persistence;

    internal class PersistenceManagerFactory
    {
        /// <summary>
        /// The logger is keyed to PersistenceManagerFactory by reflecting on the current method's
        /// declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService (System.Reflection.MethodBase.GetCurrentMethod ().DeclaringType);

        internal PersistenceManager CreatePersistenceManager ()
        {
            var credential = new LoginCredential(string.Empty, string.Empty, string.Empty);

            PersistenceManager result = null;
            // There are at most five attempts, with a 200 ms wait after each of the first four
            // failures. That makes at most 800 ms of sleeping before the fifth failure is
            // rethrown.
            for (var i = 0; i < 5; i++)
            {
                try
                {
                    result = new PersistenceManager(true, "default");
                    break;
                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("Exception thrown when creating PersistenceManager...retrying").Exception(ex));
                    if (i < 4)
                    {
                        Thread.Sleep(200);
                    }
                    else
                    {
                        // A bare throw rethrows the original exception with its stack trace
                        // intact.
                        throw;
                    }
                }
            }

            if (result != null)
            {
                result.Login(credential);
            }

            return result;
        }
    }
}
