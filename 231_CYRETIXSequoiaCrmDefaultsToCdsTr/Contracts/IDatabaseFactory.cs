/*
 * Declares one method that returns a PetaPoco IDatabase instance.
 */
using PetaPoco;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts
{
    public interface IDatabaseFactory
    {
        IDatabase GetDatabase();
    }
}
