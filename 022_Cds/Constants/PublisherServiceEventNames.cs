using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Cds.Constants
{
    /// <summary>
    /// Used for Publisher Event Names
    /// </summary>
    public class PublisherServiceEventNames
    {
        /// <summary>
        /// The final supplementary declaration report ready message name
        /// </summary>
        internal static string FinalSupplementaryDeclarationReportReadyMessageName = "{0}-event://finalSupplementaryDeclarationReportReadyEvent";

        /// <summary>
        /// The declaration cleared notification event name
        /// </summary>
        public const string DeclarationClearanceNotificationEventName = "cdsDeclarationClearanceNotification";

        /// <summary>
        /// The test declaration cleared notification event name
        /// </summary>
        public const string TestDeclarationClearanceNotificationEventName = "cdsTestDeclarationClearanceNotification";

        /// <summary>
        /// The CDS accepted notification event name.
        /// </summary>
        public const string CdsDeclarationAcceptanceNotificationInternalPayloadEventName = "cdsDeclarationAcceptanceNotification";

        /// <summary>
        /// The CDS test accepted notification event name.
        /// </summary>
        public const string CdsTestDeclarationAcceptanceNotificationInternalPayloadEventName = "cdsTestDeclarationAcceptanceNotification";

        /// <summary>
        /// The CDS error notification event name.
        /// </summary>
        public const string CdsDeclarationErrorNotificationInternalPayloadEventName = "cdsDeclarationErrorNotification";

        /// <summary>
        /// The CDS test error notification event name.
        /// </summary>
        public const string CdsTestDeclarationErrorNotificationInternalPayloadEventName = "cdsTestDeclarationErrorNotification";

        /// <summary>
        /// The CDS declaration arrived notification event name.
        /// </summary>
        public const string CdsDeclarationArrivedNotificationInternalPayloadEventName = "cdsDeclarationArrivedNotification";

        /// <summary>
        /// The CDS test arrived notification event name.
        /// </summary>
        public const string CdsTestDeclarationArrivedNotificationInternalPayloadEventName = "cdsTestDeclarationArrivedNotification";

        /// <summary>
        /// The CDS declaration document examination required notification event name
        /// </summary>
        public const string CdsDeclarationDocumentaryExaminationRequiredNotificationEventName = "cdsDeclarationDocumentaryExaminationRequiredNotification";

        /// <summary>
        /// The CDS declaration physical check required notification event name
        /// </summary>
        public const string CdsDeclarationPhysicalCheckRequiredRequiredNotificationEventName = "cdsDeclarationPhysicalCheckRequiredNotification";
    }
}
