/*
 * Fills one removal item in place from its stock record and authorisation; nothing is returned.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock
{
    public interface IStockRemovalCdsDeclarationItemBuilder
    {
        void PopulateItem(IRemovalCdsDeclarationItem removalItem, IStockRecord associatedStockRecord,
            IAuthorisation authorisation);
    }
}
