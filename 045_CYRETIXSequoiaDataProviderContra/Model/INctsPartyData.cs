namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsPartyData DataProvider contract class
    /// </summary>    
    public interface INctsPartyData
    {
        /// <summary>
        /// Gets or sets the NctsPartyId
        /// </summary>
        Guid NctsPartyId { get; set; }

        /// <summary>
        /// Gets or sets the AccountId
        /// </summary>
        Guid? AccountId { get; set; }

        /// <summary>
        /// Gets or sets the NctsPartyTypeId
        /// </summary>
        Guid NctsPartyTypeId { get; set; }

        /// <summary>
        /// Gets or sets the TraderIdentityNumber
        /// </summary>
        string TraderIdentityNumber { get; set; }

        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the ShortCode
        /// </summary>
        string ShortCode { get; set; }

        /// <summary>
        /// Gets or sets the Street
        /// </summary>
        string Street { get; set; }

        /// <summary>
        /// Gets or sets the City
        /// </summary>
        string City { get; set; }

        /// <summary>
        /// Gets or sets the PostCode
        /// </summary>
        string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the CountryId
        /// </summary>
        Guid? CountryId { get; set; }
    }
}
