/*
 * Holds one previous document type with only an Id, its Parent and a Code, and no description
 * field.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.NctsPreviousDocumentTypeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class NctsPreviousDocumentTypeLookup : INctsPreviousDocumentTypeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

  }
}

#endregion
