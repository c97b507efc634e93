namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// A CTC notification type lookup interface
    /// </summary>
    public interface ICtcNotificationTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC notification type lookup instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC notification type lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
