/*
 * The current state of a declaration. It records milestone timestamps, a set of bool flags, the
 * latest status text and reference, and its tax and error data. Each value is set on its own, and
 * nothing here derives one from another or enforces an order between milestones.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

#endregion

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    public class CdsDeclarationState : ICdsDeclarationState
    {
        #region ICdsDeclarationState Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Milestone times are nullable, so an empty value means the milestone has not been
        /// recorded. Filling Cleared does not require Accepted or Registered to be set first.
        /// </summary>
        public DateTime? Accepted { get; set; }

        public DateTime? Registered { get; set; }

        public DateTime? Finalised { get; set; }

        public DateTime? Released { get; set; }

        public DateTime? Departed { get; set; }

        public DateTime? Invalidated { get; set; }

        public DateTime? Cleared { get; set; }

        /// <summary>
        /// The bool flags default to false on a new instance and are independent, so any
        /// combination can be stored.
        /// </summary>
        public bool Locked { get; set; }

        public bool ActionRequired { get; set; }

        public bool Paused { get; set; }

        public bool HasErrors { get; set; }

        public bool DocumentaryCheckRequired { get; set; }

        public bool AmendmentSent { get; set; }

        public bool Simplified { get; set; }

        public bool PhysicalCheckRequired { get; set; }

        public bool CancellationSent { get; set; }

        public bool SupplementaryDeclarationRequired { get; set; }

        public bool DefraCheckRequired { get; set; }

        public bool RequiresPostClearanceAction { get; set; }

        public string DeclarationCdsStatusDescription { get; set; }

        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The Utc suffix is only part of the name. These setters do not convert or check the
        /// DateTime kind.
        /// </summary>
        public DateTime? StatusDateTimeUtc { get; set; }

        public DateTime? ResponseDateTimeUtc { get; set; }

        public string LastNotificationMessageReceived { get; set; }

        /// <summary>
        /// Two separate tax holders exist, CdsTaxDetails and Tax. Neither is filled from the other.
        /// </summary>
        public ICdsTaxDetails CdsTaxDetails { get; set; }

        public ICdsDeclarationStateTax Tax { get; set; }

        /// <summary>
        /// Errors is not created here, so it is null until assigned, not an empty list.
        /// </summary>
        public IList<ICdsError> Errors { get; set; }

        #endregion
    }
}
