/*
 * One receipt of inventory pieces into a warehouse location, linking a receipt, an inventory
 * record and a location by Guid, with an optional piece count, a deleted flag and modification
 * audit.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexInventoryReceipt : ISequoiaEntity
    {
        Guid QuanebexReceiptId { get; set; }
        Guid QuanebexInventoryId { get; set; }
        Guid QuanebexWarehouseLocationId { get; set; }
        int? PiecesReceived { get; set; }
        string WarehouseLocationReference { get; set; }
        bool IsDeleted { get; set; }
        DateTime ModifiedOn { get; set; }
        Guid ModifiedBy { get; set; }
        /// <summary>
        /// Get-only, so callers can change the list's contents but cannot swap in a new list.
        /// </summary>
        IList<IQuanebexInventoryRelease> QuanebexInventoryReleases { get; }
    }
}
