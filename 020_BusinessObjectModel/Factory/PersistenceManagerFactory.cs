/*
 * Builds logged-in PersistenceManager instances and attaches a new PersistenceServerErrorBehaviour
 * to each, so every manager keeps its own merge retry count. The parameterless overload retries
 * construction and login on PersistenceServerException, while the PersistenceConnection overload
 * picks a store key and tries once.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.Factory
{
    using FensaFen.Persistence;

    public class PersistenceManagerFactory : IPersistenceManagerFactory
    {
        public PersistenceManager CreatePersistenceManager()
        {
            const int retryCounter = 3;
            var loginRetryCounter = 0;

            while (true)
            {
                try
                {
                    var persistenceManager = GetPersistenceManager();

                    var credentials = new LoginCredential(string.Empty, string.Empty, string.Empty);
                    persistenceManager.Login(credentials);

                    // The handler is attached only after Login succeeds, so a manager from a
                    // failed attempt never receives one.
                    persistenceManager.PersistenceServerError +=
                        new PersistenceServerErrorBehaviour().OnPersistenceServerError;

                    return persistenceManager;
                }
                catch (PersistenceServerException)
                {
                    // The counter is tested before it is incremented. Failures at counts 0 to 3
                    // loop again, and the fifth failure, at count 4, is rethrown.
                    if (loginRetryCounter > retryCounter)
                    {
                        throw;
                    }

                    loginRetryCounter++;
                }
            }
        }

        private static PersistenceManager GetPersistenceManager()
        {
            return new PersistenceManager();
        }

        /// <summary>
        /// There is no retry loop here, so a PersistenceServerException from Login goes straight to
        /// the caller. DocumentStore maps to the "SequoiaDocuments" key and every other value maps
        /// to "default".
        /// </summary>
        public PersistenceManager CreatePersistenceManager(PersistenceConnection typeOfConnection)
        {
            var persistenceManager = GetPersistenceManager(
                typeOfConnection == PersistenceConnection.DocumentStore ? "SequoiaDocuments" : "default");

            var credentials = new LoginCredential(string.Empty, string.Empty, string.Empty);
            persistenceManager.Login(credentials);

            persistenceManager.PersistenceServerError +=
                new PersistenceServerErrorBehaviour().OnPersistenceServerError;
            return persistenceManager;
        }

        private static PersistenceManager GetPersistenceManager(string rdbKey)
        {
            return new PersistenceManager(true, rdbKey);
        }
    }
}
