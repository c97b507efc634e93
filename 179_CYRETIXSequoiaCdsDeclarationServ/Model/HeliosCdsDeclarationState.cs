/*
 * Holds a declaration's state as a plain property bag. It has nullable timestamps for milestones
 * such as acceptance, release and clearance, boolean flags for checks and pending actions, and
 * reference numbers. It also carries the tax details and errors types from the message-processing
 * response contracts. There is no logic, so the code that fills it decides which fields are set.
 */
using System;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public class HeliosCdsDeclarationState
    {
        /// <summary>
        /// Null means no time was set for that milestone, and the same holds for each nullable
        /// timestamp below.
        /// </summary>
        public DateTime? Accepted { get; set; }

        public DateTime? Registered { get; set; }

        public DateTime? Finalised { get; set; }

        public DateTime? Released { get; set; }

        public DateTime? Departed { get; set; }

        public DateTime? Invalidated { get; set; }

        public DateTime? Cleared { get; set; }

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

        public string DeclarationStatusDescription { get; set; }

        /// <summary>
        /// Unlike the milestones, this timestamp and StatusDateTimeUtc are non-nullable, so an
        /// unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ResponseDateTimeUtc { get; set; }

        public string LocalReferenceNumber { get; set; }

        public DateTime StatusDateTimeUtc { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string LastNotificationMessageReceived { get; set; }

        public CdsDeclarationMessageTaxDetails CdsTaxDetails { get; set; }

        public CdsDeclarationMessageErrors Errors { get; set; }
    }
}
