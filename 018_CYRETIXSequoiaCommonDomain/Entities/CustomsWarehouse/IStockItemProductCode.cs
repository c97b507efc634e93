/*
 * Pairs a stock item product code with its description, both as plain strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IStockItemProductCode : ISequoiaEntity, IUniqueIdentifier
    {
        string Code { get; set; }

        string Description { get; set; }
    }
}
