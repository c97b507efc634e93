namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration party data interface.
    /// </summary>
    public interface ICdsDeclarationPartyData
    {
        /// <summary>
        ///     Gets or sets the associated account id.
        /// </summary>
        Guid? AssociatedAccountId { get; set; }

        /// <summary>
        ///     Gets or sets the identification number.
        /// </summary>
        string IdentificationNumber { get; set; }

        /// <summary>
        ///     Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     Gets or sets the street.
        /// </summary>
        string Street { get; set; }

        /// <summary>
        ///     Gets or sets the city.
        /// </summary>
        string City { get; set; }

        /// <summary>
        ///     Gets or sets the post code.
        /// </summary>
        string PostCode { get; set; }

        /// <summary>
        ///     Gets or sets the country.
        /// </summary>
        string Country { get; set; }
    }
}
