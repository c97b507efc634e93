namespace CYRETIX.Sequoia.Mpe.Cds.Constants
{
    /// <summary>
    ///     Used for Toast Notification Messages
    /// </summary>
    public class CdsToastNotificationConstants
    {
        /// <summary>
        /// The accepted toast notification message version
        /// </summary>
        public const int AcceptedToastNotificationMessageVersion = 1000;

        /// <summary>
        /// The lodged toast notification message version
        /// </summary>
        public const int LodgedToastNotificationMessageVersion = 1100;

        /// <summary>
        /// The cleared toast notification message version
        /// </summary>
        public const int ClearedToastNotificationMessageVersion = 1200;

        /// <summary>
        /// The cancelled toast notification message version
        /// </summary>
        public const int CancelledToastNotificationMessageVersion = 1300;

        /// <summary>
        /// The communication error submitting amendment toast notification message version
        /// </summary>
        public const int CommunicationErrorSubmittingAmendmentToastNotificationMessageVersion = 1400;

        /// <summary>
        /// The errors reported toast notification message version
        /// </summary>
        public const int ErrorsReportedToastNotificationMessageVersion = 1500;

        /// <summary>
        /// The document check toast notification message version
        /// </summary>
        public const int DocumentCheckToastNotificationMessageVersion = 1600;

        /// <summary>
        /// The physical check toast notification message version
        /// </summary>
        public const int PhysicalCheckToastNotificationMessageVersion = 1700;

        /// <summary>
        /// The amendment rejected toast notification message version
        /// </summary>
        public const int AmendmentRejectedToastNotificationMessageVersion = 1800;

        /// <summary>
        /// The cancellation rejected notification message version
        /// </summary>
        public const int CancellationRejectedToastNotificationMessageVersion = 1900;

        /// <summary>
        /// The issue with payment toast notification message version
        /// </summary>
        public const int IssueWithPaymentToastNotificationMessageVersion = 2000;

        /// <summary>
        /// The communication error submitting arrival toast notification message version
        /// </summary>
        public const int CommunicationErrorSubmittingArrivalToastNotificationMessageVersion = 2100;

        /// <summary>
        /// The departure not confirmed toast notification message version
        /// </summary>
        public const int DepartureNotConfirmedToastNotificationMessageVersion = 2200;

        /// <summary>
        /// The credibility checks toast notification message version
        /// </summary>
        public const int CredibilityChecksToastNotificationMessageVersion = 2400;

        /// <summary>
        /// The lodged with errors toast notification message version
        /// </summary>
        public const int LodgedWithErrorsToastNotificationMessageVersion = 2500;

        /// <summary>
        /// The accepted with errors toast notification message version
        /// </summary>
        public const int AcceptedWithErrorsToastNotificationMessageVersion = 2600;

        /// <summary>
        /// The communication error submitting declaration toast notification message version
        /// </summary>
        public const int CommunicationErrorSubmittingDeclarationToastNotificationMessageVersion = 2700;

        /// <summary>
        /// The communication error submitting cancellation toast notification message version
        /// </summary>
        public const int CommunicationErrorSubmittingCancellationRequestToastNotificationMessageVersion = 2800;

        /// <summary>
        /// The defra check message version
        /// </summary>
        public const int DefraCheckMessageVersion = 2900;

        /// <summary>
        /// The queried message version
        /// </summary>
        public const int QueriedMessageVersion = 3000;

        /// <summary>
        /// The document and physical check toast notification message version
        /// </summary>
        public const int DocumentAndPhysicalCheckToastNotificationMessageVersion = 3100;
    }
}
