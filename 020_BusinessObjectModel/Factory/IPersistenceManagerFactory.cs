/*
 * Creates FensaFen PersistenceManager instances, either without arguments or for a given
 * PersistenceConnection type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.Factory
{
    public interface IPersistenceManagerFactory
    {
        FensaFen.Persistence.PersistenceManager CreatePersistenceManager();

        FensaFen.Persistence.PersistenceManager CreatePersistenceManager(
            PersistenceConnection typeOfConnection);
    }
}
