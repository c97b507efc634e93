/*
 * Declares one method that returns a connection string as text.
 */
namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts
{
    public interface IConnectionStringProvider
    {
        string GetConnectionString();
    }
}
