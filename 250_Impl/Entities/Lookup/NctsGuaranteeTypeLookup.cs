/*
 * Holds one guarantee type with its code and a Name.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.NctsGuaranteeTypeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class NctsGuaranteeTypeLookup : INctsGuaranteeTypeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// The code lives in this specifically named property, not in a plain Code property as most
    /// rows here use.
    /// </summary>
    public string NctsGuaranteeTypeCode { get; set; }

    public string Name { get; set; }
  }
}

#endregion
