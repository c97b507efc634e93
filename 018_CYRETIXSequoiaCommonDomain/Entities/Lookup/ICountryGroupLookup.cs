namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A country group lookup interface
    /// </summary>
    public interface ICountryGroupLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the CountryGroupName for an country group lookup instance
        /// </summary>
        string CountryGroupName { get; set; }

        /// <summary>
        /// Gets or sets the IsoCode for an country group  lookup instance
        /// </summary>
        string IsoCode { get; set; }
    }
}
