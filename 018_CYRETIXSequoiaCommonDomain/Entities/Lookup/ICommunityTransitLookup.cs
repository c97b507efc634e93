namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// A Community TransitLookup interface
    /// </summary>
    public interface ICommunityTransitLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for the community transit lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the Code for a community transit lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///  Gets or sets the ActiveTo for a community transit lookup instance
        /// </summary>
        DateTime? ActiveTo { get; set; }
    }
}
