namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Transport Mode Code Lookup interface
    /// </summary>
    public interface ICtcTransportModeCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Transport Mode Code instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC Transport Mode Code instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
