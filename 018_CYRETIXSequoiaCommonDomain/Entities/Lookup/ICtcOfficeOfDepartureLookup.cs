namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Office Of Departure Lookup interface
    /// </summary>
    public interface ICtcOfficeOfDepartureLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the ReferenceNumber of an CTC Office Of Departure Lookup instance
        /// </summary>
        string ReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Office Name of an CTC Office Of Departure Lookup instance
        /// </summary>
        string OfficeName { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
