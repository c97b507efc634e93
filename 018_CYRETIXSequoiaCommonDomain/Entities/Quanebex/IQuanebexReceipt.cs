/*
 * A receipt event: a badge id, a reference, who received it as a Guid, the receive time, notes and
 * a deleted flag.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexReceipt : ISequoiaEntity
    {
        Guid BadgeId { get; set; }
        string Reference { get; set; }
        Guid ReceivedBy { get; set; }
        DateTime ReceiveTime { get; set; }
        string Notes { get; set; }
        bool IsDeleted { get; set; }
    }
}
