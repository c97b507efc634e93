/*
 * A warehouse location under a badge id, with location text, a description, an active flag and
 * audit fields. Unlike the inventory receipt, it records its audit users as strings.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexWarehouseLocation : ISequoiaEntity
    {
        Guid BadgeId { get; set; }
        string Location { get; set; }
        string Description { get; set; }
        bool IsActive { get; set; }
        DateTime CreatedOn { get; set; }
        string CreatedBy { get; set; }
        DateTime ModifiedOn { get; set; }
        string ModifiedBy { get; set; }
    }
}
