namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// A Dispatch Country lookup interface
    /// </summary>
    public interface IDispatchCountryLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a Dispatch Country lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Name for a Dispatch Country lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
