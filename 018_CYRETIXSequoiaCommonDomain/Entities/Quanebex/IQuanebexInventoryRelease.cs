/*
 * Records the pieces delivered against one inventory receipt under a release note; the parent
 * receipt lists these releases.
 */
#region Using Directives

using System;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.EventLogging;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Entities.Quanebex
{
    public interface IQuanebexInventoryRelease : ISequoiaEntity
    {
        Guid QuanebexReleaseNoteId { get; set; }
        Guid QuanebexInventoryReceiptId { get; set; }
        /// <summary>
        /// A required count, while the audit fields here are nullable, unlike the receipt's.
        /// </summary>
        int PiecesDelivered { get; set; }
        DateTime? ModifiedOn { get; set; }
        Guid? ModifiedBy { get; set; }
    }
}
