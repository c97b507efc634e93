/*
 * Lets callers obtain an IDataAccessService without knowing how it is constructed.
 */
namespace CYRETIX.Sequoia.DataAccess
{
    public interface IDataAccessServiceFactory
    {
        IDataAccessService GetDataAccessService();
    }
}
