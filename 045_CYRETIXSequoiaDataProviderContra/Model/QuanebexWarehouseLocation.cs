/*
 * Declares a warehouse location tied to a badge. It holds location text, a description, an active
 * flag and audit fields.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    public interface IQuanebexWarehouseLocationData
    {
	    Guid QuanebexWarehouseLocationId { get; set; }
        Guid BadgeId { get;  set; }
        string Location { get;  set; }
        string Description { get; set; }
        bool IsActive { get; set; }
        DateTime CreatedOn { get;  set; }
        /// <summary>
        /// Audit users are strings here, and both timestamps are non-nullable.
        /// </summary>
        string CreatedBy { get;  set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get;  set; }
        
    }
}
