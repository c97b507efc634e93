using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    /// <summary>
    /// Model for QUANEBEX Inter Shed Removal
    /// </summary>
    public interface IQuanebexInterShedRemoval : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Get or set quanebex inventory Id
        /// </summary>
        Guid QuanebexInventoryId { get; set; }

        /// <summary>
        /// Get or set shed Id
        /// </summary>
        Guid ShedId { get; set; }

        /// <summary>
        /// Common model properties
        /// </summary>
        DateTime CreatedOn { get; set; }
        Guid CreatedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
    }
}
