/*
 * Declares the single PopulateData step that a data warehouse update exposes.
 */
namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory
{
    public interface IConditionallyRebuildDataWarehouse
    {
        void PopulateData();
    }
}
