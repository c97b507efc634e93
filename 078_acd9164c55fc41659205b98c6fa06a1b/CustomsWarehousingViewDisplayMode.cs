/*
 * Display mode for a view: Create for an unsaved entity, and Update otherwise.
 */
namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc
{
    public enum CustomsWarehousingViewDisplayMode
    {
        Create = 0,
        Update = 1,
    }
}
