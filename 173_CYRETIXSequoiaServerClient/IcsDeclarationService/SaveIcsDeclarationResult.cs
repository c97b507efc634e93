/*
 * Holds an ICS declaration's entity identifier, status description, and created-by and modified-by
 * names with their nullable timestamps.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
  using CYRETIX.Sequoia.Common.Domain.Events;
  using CYRETIX.Sequoia.Common.Domain.Enum;
  using System;

  public class SaveIcsDeclarationResult
  {
    public IEntityIdentifier IcsDeclarationEntityIdentifier { get; set; }
    public string StatusDescription { get; set; }
    public string CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public string ModifiedBy { get; set; }
    public DateTime? ModifiedOn { get; set; }
  }
}
