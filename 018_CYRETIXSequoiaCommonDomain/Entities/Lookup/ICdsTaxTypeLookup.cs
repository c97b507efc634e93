namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CDS tax type lookup
    /// </summary>
    public interface ICdsTaxTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CDS tax type lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CDS tax type lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the validation period start date of the lookup instance
        /// </summary>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the validation period end date of the lookup instance
        /// </summary>
        DateTime? ValidTo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Security or not
        /// </summary>
        bool IsSecurity { get; set; }
    }
}
