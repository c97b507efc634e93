namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An account contact lookup interface
    /// </summary>
    public interface IAccountContactLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Id of a account contact lookup instance
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the AccountId of a account contact lookup instance
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the Title of a account contact lookup instance
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// Gets or sets the FirstName of a account contact lookup instance
        /// </summary>
        string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the LastName of a account contact lookup instance
        /// </summary>
        string LastName { get; set; }

        /// <summary>
        /// Gets or sets the Telephone of a account contact lookup instance
        /// </summary>
        string Telephone { get; set; }

        /// <summary>
        /// Gets or sets the Fax of a account contact lookup instance
        /// </summary>
        string Fax { get; set; }

        /// <summary>
        /// Gets or sets the Mobile of a account contact lookup instance
        /// </summary>
        string Mobile { get; set; }

        /// <summary>
        /// Gets or sets the Email of a account contact lookup instance
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// Gets or sets the Position of a account contact lookup instance
        /// </summary>
        string Position { get; set; }

        /// <summary>
        /// Gets or sets the Notes of a account contact lookup instance
        /// </summary>
        string Notes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a account contact lookup instance is a primary contact
        /// </summary>
        bool IsPrimaryContact { get; set; }
    }
}
