/*
 * Holds one measure group with its Code, Description and attached measure documents.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.CpcMeasureGroupLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;
  using System.Collections.Generic;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  ///   The cpc measure group lookup.
  /// </summary>
  public class CpcMeasureGroupLookup : ICpcMeasureGroupLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Code { get; set; }

    public string Description { get; set; }
    
    /// <summary>
    /// The list is not created in this class, so it is null until assigned; code that adds to it
    /// must set it first, and the setter replaces the whole list rather than merging into it.
    /// </summary>
    public IList<IMeasureDocument> MeasureDocuments { get; set; }
  }
}

#endregion
