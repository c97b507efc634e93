/*
 * Supplies offline import declarations, created from source objects or opened from an existing
 * one, plus the allowed declaration sub-types.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.OfflineImportEditor
{
  using System.Collections.Generic;
  using Common.Domain.Entities.Declaration;
  using Common.Domain.Entities.Lookup;

  public interface IOliDeclarationProvider
  {
    IList<IDeclarationTypeLookup> AllowedDeclarationSubTypes { get; }

    IOfflineImportDeclaration Create(IEnumerable<object> objectsToCreateFrom);

    IOfflineImportDeclaration Open(IOfflineImportDeclaration declarationToOpen);
  }
}
