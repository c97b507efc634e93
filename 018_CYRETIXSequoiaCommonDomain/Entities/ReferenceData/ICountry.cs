using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData
{
    /// <summary>
    /// Defines the interface for a IRC country.
    /// </summary>
    public interface ICountry : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the country ID.
        /// </summary>
        /// <value>The country ID.</value>
        Guid CountryID { get; set; }

        /// <summary>
        /// Gets or sets the name of the country.
        /// </summary>
        /// <value>The name of the country.</value>
        string CountryName { get; set; }

        /// <summary>
        /// Gets or sets the ISO code.
        /// </summary>
        /// <value>The ISO code.</value>
        string IsoCode { get; set; }
    }
}
