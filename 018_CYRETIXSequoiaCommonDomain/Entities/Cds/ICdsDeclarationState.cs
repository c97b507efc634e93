/*
 * Describes the tracked processing state of a declaration. It holds one nullable timestamp per
 * milestone, a set of independent boolean flags, the latest status text and times, and a tax
 * summary and error list. No ordering between milestones is enforced.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationState : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Each milestone date stays null until it is set; nothing here stops, for example, Cleared
        /// from being set before Accepted.
        /// </summary>
        DateTime? Accepted { get; set; }
        DateTime? Registered { get; set; }
        DateTime? Finalised { get; set; }
        DateTime? Released { get; set; }
        DateTime? Departed { get; set; }
        DateTime? Invalidated { get; set; }
        DateTime? Cleared { get; set; }
        /// <summary>
        /// The flags are separate booleans, so any combination, including contradictory ones, can
        /// be stored.
        /// </summary>
        bool Locked { get; set; }
        bool ActionRequired { get; set; }
        bool Paused { get; set; }
        bool HasErrors { get; set; }
        bool DocumentaryCheckRequired { get; set; }
        bool AmendmentSent { get; set; }
        bool Simplified { get; set; }
        bool PhysicalCheckRequired { get; set; }
        bool CancellationSent { get; set; }
        bool SupplementaryDeclarationRequired { get; set; }
        bool DefraCheckRequired { get; set; }
        bool RequiresPostClearanceAction { get; set; }
        string DeclarationCdsStatusDescription { get; set; }
        string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The Utc suffix on these two timestamps marks them as UTC, which the other dates here do
        /// not state.
        /// </summary>
        DateTime? StatusDateTimeUtc { get; set; }
        DateTime? ResponseDateTimeUtc { get; set; }
        string LastNotificationMessageReceived { get; set; }
        /// <summary>
        /// Tax and Errors are child objects held by reference, and may be replaced as a whole.
        /// </summary>
        ICdsDeclarationStateTax Tax { get; set; }
        IList<ICdsError> Errors { get; set; }
    }
}
