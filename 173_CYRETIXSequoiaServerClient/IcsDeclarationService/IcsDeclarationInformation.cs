/*
 * Plain data holder for an ICS declaration's identifiers, reference numbers, status and modifying
 * user; StatusCode and StatusDateTime may be null.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
  using CYRETIX.Sequoia.Common.Domain.Enum;
  using System;

  public class IcsDeclarationInformation
  {
    public Guid IcsDeclarationId { get; set; }

    public string LocalReferenceNumber { get; set; }

    public string MovementReferenceNumber { get; set; }

    public int? StatusCode { get; set; }

    public DateTime? StatusDateTime { get; set; }

    public Guid ModifiedByUserId { get; set; }
  }
}
