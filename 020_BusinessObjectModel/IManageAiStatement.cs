/*
 * Adds and removes AIStatement objects, alongside a read-only PersistenceManager that the
 * implementer exposes.
 */
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IManageAiStatement
    {
        PersistenceManager PersistenceManager {get;}

        AIStatement AddNewAiStatement();
        void RemoveAiStatement(AIStatement statementToRemove);
    }
}
