/*
 * Adds and removes Document objects, alongside a read-only PersistenceManager that the implementer
 * exposes.
 */
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IManageDocument
    {
        PersistenceManager PersistenceManager {get;}

        Document AddNewDocument();
        void RemoveDocument(Document documentToRemove);
    }
}
