#region CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup.MessagingBadgeLookup.cs

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup
{
  using System;

  using CYRETIX.Sequoia.Common.Domain.Entities;
  using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

  /// <summary>
  /// Domain implementation ot the <see cref="IMessagingBadgeLookup"/>
  /// </summary>
  public class MessagingBadgeLookup : IMessagingBadgeLookup
  {
    public Guid Id { get; set; }

    public ISequoiaEntity Parent { get; set; }

    /// <summary>
    /// Gets or sets the role.
    /// </summary>
    /// <value>
    /// The role.
    /// </value>
    public string Role { get; set; }

    /// <summary>
    /// Gets or sets the location.
    /// </summary>
    /// <value>
    /// The location.
    /// </value>
    public string Location { get; set; }
    
    /// <summary>
    /// Gets or sets the gateway.
    /// </summary>
    /// <value>
    /// The gateway.
    /// </value>
    public string Gateway { get; set; }
    
    /// <summary>
    /// Gets or sets the internal key.
    /// </summary>
    /// <value>
    /// The internal key.
    /// </value>
    public string InternalKey { get; set; }
  }
}

#endregion
