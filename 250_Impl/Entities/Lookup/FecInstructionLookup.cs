/*
 * Pairs an instruction Name with its Code; both are plain settable strings with no rule linking
 * them.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.FecInstructionLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class FecInstructionLookup : IFecInstructionLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }
  }
}

#endregion
