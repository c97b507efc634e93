/*
 * Result of BuildIcsDeclaration; Declaration is null when the service returned none.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService
{
  using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
  using CYRETIX.Sequoia.Common.Domain.Events;
  using System.Collections.Generic;

  public class BuildIcsDeclarationResult
  {
    public IList<string> BuildErrors { get; set; }

    public IIcsDeclaration Declaration { get; set; }

    /// <summary>
    /// Starts as an empty list; BuildErrors has no initialiser and stays null unless assigned.
    /// </summary>
    public IList<IEntityIdentifier> AssociatedCdsDeclarationIdentifiers { get; set; } = new List<IEntityIdentifier>();
  }
}
