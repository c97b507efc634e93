namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Representative Status Code Lookup interface
    /// </summary>
    public interface ICtcRepresentativeStatusCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Representative Status Code instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC Representative Status Code instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
