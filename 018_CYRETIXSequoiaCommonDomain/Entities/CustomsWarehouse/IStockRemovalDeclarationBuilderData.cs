/*
 * Pairs a stock record, called the header here, with a declaration type held as a plain string.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IStockRemovalDeclarationBuilderData : ISequoiaEntity, IUniqueIdentifier
    {
        IStockRecord StockHeader { get; set; }

        string DeclarationType { get; set; }
    }
}
