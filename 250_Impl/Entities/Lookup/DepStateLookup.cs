#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.DepStateLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  ///   Domain implementation of CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IDepStateLookup
  /// </summary>
  /// <seealso cref="CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IDepStateLookup"/>
  public class DepStateLookup : IDepStateLookup
  {
    #region Implementation of IDepStateLookup

    /// <summary>
    /// Gets or sets the description.
    /// </summary>
    /// <value>
    /// The description.
    /// </value>
    public string Description { get; set; }

    #endregion Implementation of IDepStateLookup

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
