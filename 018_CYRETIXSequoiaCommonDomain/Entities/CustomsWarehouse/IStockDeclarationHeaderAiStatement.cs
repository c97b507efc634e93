/*
 * Declares a header-level statement as a pair of code and text.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    public interface IStockDeclarationHeaderAiStatement : ISequoiaEntity
    {
        string Code { get; set; }

        string Text { get; set; }
    }
}
