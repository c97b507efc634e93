/*
 * Site view contract, the same shape as the authorisation view: a presenter link, a bound data
 * object and a display mode.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    public interface ICustomsWarehousingSiteControl
    {
        ICustomsWarehousingSitePresenter Presenter { get; set; }
        void SetDataSource(object dataSource);
        void SetDisplayMode(CustomsWarehousingViewDisplayMode displayMode);
    }
}
