/*
 * Holds consolidation settings keyed by SiteId, with a manifest image stored as raw bytes.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Consolidation
{
  using System;

  public interface IConsolidationConfiguration : ISequoiaEntity, IUniqueIdentifier
  {
    Guid SiteId { get; set; }

    byte[] ManifestImage { get; set; }
  }
}
