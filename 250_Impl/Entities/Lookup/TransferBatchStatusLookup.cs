/*
 * Stores one transfer batch status as an Id plus Description, with plain auto-properties and no
 * checks.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.TransferBatchStatusLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class TransferBatchStatusLookup : ITransferBatchStatusLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Description { get; set; }
  }
}

#endregion
