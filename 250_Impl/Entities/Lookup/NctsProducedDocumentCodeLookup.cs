/*
 * Holds one produced document code with its Description and a modification time.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.NctsProducedDocumentCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  /// The fully qualified interface name refers to the same type the using directive already brings
  /// in.
  /// </summary>
  public class NctsProducedDocumentCodeLookup : CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsProducedDocumentCodeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }

    /// <summary>
    /// Not nullable, so an unset value is DateTime.MinValue.
    /// </summary>
    public DateTime ModifiedOn { get; set; }

  }
}

#endregion
