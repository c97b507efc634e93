namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A CDS Measurement Unit lookup interface
    /// </summary>
    public interface ICdsMeasurementUnitLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of a Cds Measurement unit lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of a CDS Measurement unit lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
