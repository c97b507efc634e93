namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CPC measure relief allowed lookup interface
    /// </summary>
    public interface ICpcMeasureReliefAllowedLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for an CPC measure relief allowed lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an CPC measure relief allowed lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
