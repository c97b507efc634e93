/*
 * Document entry whose Code and Status come from lookups, with string Part, Reference and Reason
 * and an optional decimal Quantity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IGbDeclarationDocument : ISequoiaEntity, IUniqueIdentifier
    {
        IDocumentCodeLookup Code { get; set; }
        IDocumentStatusLookup Status { get; set; }
        string Part { get; set; }
        decimal? Quantity { get; set; }
        string Reference { get; set; }
        string Reason { get; set; }
    }
}
