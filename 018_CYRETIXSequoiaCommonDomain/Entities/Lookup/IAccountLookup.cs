namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An account lookup interface
    /// </summary>
    public interface IAccountLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the short code for a account lookup instance
        /// </summary>
        string ShortCode { get; set; }

        /// <summary>
        /// Gets or sets the account number for a account lookup instance
        /// </summary>
        string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the name for a account lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the Eori for a account lookup instance
        /// </summary>
        string Eori { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a account lookup instance is active
        /// </summary>
        bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a account lookup instance is cfsp authorised
        /// </summary>
        bool IsCfspAuthorised { get; set; }

        /// <summary>
        /// Gets or sets the Street for a account lookup instance
        /// </summary>
        string Street { get; set; }

        /// <summary>
        /// Gets or sets the second street string of an account lookup instance
        /// </summary>
        string Street2 { get; set; }

        /// <summary>
        /// Gets or sets the third street string of an account lookup instance
        /// </summary>
        string Street3 { get; set; }

        /// <summary>
        /// Gets or sets the City for a account lookup instance
        /// </summary>
        string City { get; set; }

        /// <summary>
        /// Gets or sets the State for a account lookup instance
        /// </summary>
        string State { get; set; }

        /// <summary>
        /// Gets or sets the Post Code for a account lookup instance
        /// </summary>
        string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the Country Code for a account lookup instance
        /// </summary>
        string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the country name the account lookup is address is
        /// </summary>
        string CountryName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the account requires fsd
        /// </summary>
        bool RequiresFsd { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the account is an invoicee
        /// </summary>
        bool IsInvoicee { get; set; }

        /// <summary>
        /// Gets or sets the account's default currency Code
        /// </summary>
        string DefaultCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the account's external identifier
        /// </summary>
        string ExternalId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the account is CDS cfsp authorised
        /// </summary>
        bool IsCdsCfspAuthorised { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the account has CDS branch references
        /// </summary>
        bool HasCdsBranchReferences { get; set; }

        /// <summary>
        /// Gets or sets the account's telephone
        /// </summary>
        string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the account's email
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// Gets or sets the account's secondary eori
        /// </summary>
        string SecondaryEori { get; set; }
    }
}
