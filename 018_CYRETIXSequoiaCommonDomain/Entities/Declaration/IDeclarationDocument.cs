/*
 * Describes one document on a declaration: its status, code, part, quantity, reference and reason.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationDocument : ISequoiaEntity, IUniqueIdentifier
    {
        string Status { get; set; }
        
        string Code { get; set; }

        string Part { get; set; }

        /// <summary>
        /// A double? here, whereas IStockItemDocument.Quantity is a decimal?.
        /// </summary>
        double? Quantity { get; set; }

        string Reference { get; set; }

        string Reason { get; set; }
    }
}
