namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An Euroupean Union Customs Office lookup interface
    /// </summary>
    public interface IEuCustomsOfficeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the CustomsOfficeReference property for an Euroupean Union Customs Office lookup instance
        /// </summary>
        string CustomsOfficeReference { get; set; }

        /// <summary>
        /// Gets or sets the Name property for an Euroupean Union Customs Office lookup instance
        /// </summary>
        string Name { get; set; }
    }
}
