#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.MeasureProcessCodeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  ///   Domain implementation of CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IMeasureProcessCodeLookup
  /// </summary>
  /// <seealso cref="CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IMeasureProcessCodeLookup"/>
  public class MeasureProcessCodeLookup : IMeasureProcessCodeLookup
  {
    #region Implementation of IMeasureProcessCodeLookup

    /// <summary>
    /// Gets or sets the code.
    /// </summary>
    /// <value>
    /// The code.
    /// </value>
    public string Code { get; set; }

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description { get; set; }

    #endregion Implementation of IMeasureProcessCodeLookup

    #region Implementation of ISequoiaEntity

    /// <summary>
    /// Gets or sets the Id for the Sequoia Entity.
    /// </summary>
    /// <value>
    /// The id.
    /// </value>
    public Guid Id { get; set; }

    /// <summary>
    /// Gets or sets the parent Sequoia Entity (i.e. this entity is a composed object of the parent).
    /// </summary>
    /// <value>
    /// The parent.
    /// </value>
    public ISequoiaEntity Parent { get; set; }

    #endregion Implementation of ISequoiaEntity
  }
}

#endregion
