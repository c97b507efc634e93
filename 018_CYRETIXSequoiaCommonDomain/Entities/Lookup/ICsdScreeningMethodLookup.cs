namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CSD Screening Method Lookup interface
    /// </summary>
    public interface ICsdScreeningMethodLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CsdSScreening Method Lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CSD Screening Method Lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
