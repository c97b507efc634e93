/*
 * The single operation a site view calls to save its changes.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    public interface ICustomsWarehousingSitePresenter
    {
        void SaveChanges();
    }
}
