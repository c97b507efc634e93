/*
 * Holds a document entry with code and status lookups, a description, part, optional quantity,
 * reference, reason and CPC code, plus a flag for adding it automatically to declarations.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Crm
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public interface ICrmDocument : ISequoiaEntity, IUniqueIdentifier
  {
    IDocumentCodeLookup DocumentCodeLookup { get; set; }

    IDocumentStatusLookup DocumentStatusLookup { get; set; }

    string Description { get; set; }

    string Part { get; set; }

    decimal? Quantity { get; set; }

    string Reference { get; set; }

    string Reason { get; set; }

    string CpcCode { get; set; }

    bool AutomaticAddToDeclaration { get; set; }
  }
}
