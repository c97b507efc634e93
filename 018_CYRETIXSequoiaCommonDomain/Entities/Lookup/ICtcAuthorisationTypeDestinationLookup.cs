namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Authorisation Type Destination Lookup interface
    /// </summary>
    public interface ICtcAuthorisationTypeDestinationLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Authorisation Type Destination instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of te CTC Authorisation Type Destination instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
