/*
 * Minimal tax line holding only its type and rate, both as strings.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationTaxLine : ISequoiaEntity, IUniqueIdentifier
    {
        string TaxType { get; set; }
        string TaxRate { get; set; }
    }
}
