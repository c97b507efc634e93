namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CPC measure type lookup interface
    /// </summary>
    public interface ICpcMeasureTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for an CPC measure type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an CPC measure type lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
