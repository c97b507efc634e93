/*
 * View contract that the authorisation presenter drives: it receives the presenter, an object to
 * bind and a Create or Update mode.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    public interface ICustomsWarehousingAuthorisationControl
    {
        ICustomsWarehousingAuthorisationPresenter Presenter { get; set; }
        void SetDataSource(object dataSource);
        void SetDisplayMode(CustomsWarehousingViewDisplayMode displayMode);
    }
}
