/*
 * Describes one statement code row, pairing its Name and Code with flags for where it may be used.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.AiStatementCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class AiStatementCodeLookup : IAiStatementCodeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }

    /// <summary>
    /// The four flags are independent booleans, so a row may set any mix of them, including none;
    /// each defaults to false.
    /// </summary>
    public bool IsImport { get; set; }

    public bool IsExport { get; set; }

    public bool IsHeaderLevel { get; set; }

    public bool IsItemLevel { get; set; }
  }
}

#endregion
