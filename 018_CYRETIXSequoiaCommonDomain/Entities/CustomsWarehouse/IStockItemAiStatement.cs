/*
 * Declares an item-level statement as a pair of code and text, with prefixed property names unlike
 * the header form.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IStockItemAiStatement : ISequoiaEntity
    {
        string AiStatementCode { get; set; }

        string AiStatementText { get; set; }
    }
}
