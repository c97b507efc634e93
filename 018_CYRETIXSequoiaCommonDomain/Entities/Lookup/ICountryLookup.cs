namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A country lookup interface
    /// </summary>
    public interface ICountryLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the ChiefCode for an country lookup instance
        /// </summary>
        string ChiefCode { get; set; }

        /// <summary>
        /// Gets or sets the IsoCode for an country lookup instance
        /// </summary>
        string IsoCode { get; set; }

        /// <summary>
        /// Gets or sets the CountryName for an country lookup instance
        /// </summary>
        string CountryName { get; set; }
    }
}
