/*
 * Converts associated stock item records between the data-provider shape and the domain entity.
 * Same-named properties are copied by convention, and then the two identifiers whose names differ
 * between the shapes are set by hand.
 */
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class AssociatedStockItemDataExtensions
    {
        /// <summary>
        /// Maps the Data object to a domain entity
        /// </summary>
        internal static IAssociatedStockItem ToDomain(this IAssociatedStockItemData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAssociatedStockItem>(data.AssociatedStockItemId);

            // InjectFrom copies properties that match by name and type. It runs first so that the
            // explicit assignments after it win, because the data shape names these fields
            // AssociatedStockItemId and StockItemId, not Id and StockRecordItemId.
            domain.InjectFrom(data);
            domain.Id = data.AssociatedStockItemId;
            domain.StockRecordItemId = data.StockItemId;

            return domain;
        }

        /// <summary>
        /// Maps the domain entity to a Data object
        /// </summary>
        internal static IAssociatedStockItemData ToData(this IAssociatedStockItem domain)
        {
            IAssociatedStockItemData data = new AssociatedStockItemData();

            data.InjectFrom(domain);
            data.AssociatedStockItemId = domain.Id;
            data.StockItemId = domain.StockRecordItemId;

            return data;
        }
    }
}
