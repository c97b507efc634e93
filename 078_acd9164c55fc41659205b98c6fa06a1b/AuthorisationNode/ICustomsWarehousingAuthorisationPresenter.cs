/*
 * The single operation an authorisation view calls to save its edits.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    public interface ICustomsWarehousingAuthorisationPresenter
    {
        void SaveChanges();
    }
}
