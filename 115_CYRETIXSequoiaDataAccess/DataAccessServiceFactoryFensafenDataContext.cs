/*
 * Builds three data access services sharing a five-second retry interval, chains them primary to
 * successor to tertiary, and returns the head, so a failing call gets up to three attempts with a
 * wait before each retry.
 */
using System;

namespace CYRETIX.Sequoia.DataAccess
{
    public class DataAccessServiceFactoryFensafenDataContext : IDataAccessServiceFactory
    {
        public IDataAccessService GetDataAccessService()
        {
            var retryInterval = TimeSpan.FromSeconds(5);
            var primaryService = new DataAccessServiceFensaFenDataContext(retryInterval);
            var successorService = new DataAccessServiceFensaFenDataContext(retryInterval);
            var tertiaryService = new DataAccessServiceFensaFenDataContext(retryInterval);
            {
                primaryService.SetSuccessor(successorService);
                successorService.SetSuccessor(tertiaryService);
                return primaryService;
            }
        }
    }
}
