/*
 * An envelope for a CTC response: the message name, trader, local and movement references, the
 * preparation time, and one nullable slot for each message kind, each typed by a numbered
 * ICtcResponse interface. The interface does not enforce that only one slot is filled, so readers
 * need to check MessageName and test each slot for null.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse : ISequoiaEntity, IUniqueIdentifier
    {
        string MessageName { get; set; }
        string TraderReferenceNumber { get; set; }
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        /// <summary>
        /// Non-nullable, so every response holds a value here, unlike the optional times inside the
        /// message bodies.
        /// </summary>
        DateTime PreparationDateTimeUtc { get; set; }
        ICtcResponse004 AmendmentAcceptance { get; set; }
        ICtcResponse009 InvalidationDecision { get; set; }
        ICtcResponse019 Discrepancies { get; set; }
        ICtcResponse022 NotificationToAmendDeclaration { get; set; }
        ICtcResponse025 GoodsReleaseNotification { get; set; }
        ICtcResponse028 MrnAllocated { get; set; }
        ICtcResponse029 ReleaseForTransit { get; set; }
        ICtcResponse035 RecoveryNotification { get; set; }
        ICtcResponse043 UnloadingPermission { get; set; }
        ICtcResponse045 WriteOffNotification { get; set; }
        ICtcResponse051 NoReleaseForTransit { get; set; }
        ICtcResponse055 GuaranteeNotValid { get; set; }
        ICtcResponse056 DepartureOfficeRejection { get; set; }
        ICtcResponse057 DestinationOfficeRejection { get; set; }
        ICtcResponse060 ControlDecisionNotification { get; set; }
        ICtcResponse182 ForwardedIncidentNotification { get; set; }
        ICtcResponse928 Acknowledgement { get; set; }
    }
}
