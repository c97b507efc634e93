/*
 * Holds a named block of Text as one lookup row; the class only stores the pair and does nothing
 * with the text.
 */
#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.AirWaybillTextLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  public class AirWaybillTextLookup : IAirWaybillTextLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    public string Name { get; set; }

    public string Text { get; set; }
  }
}

#endregion
