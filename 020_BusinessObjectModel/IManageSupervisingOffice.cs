/*
 * Has a read-only PersistenceManager and a write-only supervising office property, so the office
 * can be assigned but not read back through this interface.
 */
using FensaFen.Persistence;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IManageSupervisingOffice
    {
        FensaFen.Persistence.PersistenceManager PersistenceManager { get; }

        QuasalixSupervisingOfficeParty QuasalixSupervisingOffice { set; }
    }
}
