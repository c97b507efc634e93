/*
 * Pairs a special mention Code with its Description; the class stores them as given with no
 * validation.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.NctsSpecialMentionCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class NctsSpecialMentionCodeLookup : INctsSpecialMentionCodeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }
  }
}

#endregion
