namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An badge lookup interface
    /// </summary>
    public interface IBadgeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Role for an badge lookup instance
        /// </summary>
        string Role { get; set; }

        /// <summary>
        /// Gets or sets the UN Location for an badge lookup instance
        /// </summary>
        Guid UnLocationId { get; set; }

        /// <summary>
        /// Gets or sets the default gateway for a badge lookup
        /// </summary>
        string DefaultGateway { get; set; }

        /// <summary>
        /// Gets or sets the BadgeType Id
        /// </summary>
        Guid BadgeTypeId { get; set; }
    }
}
