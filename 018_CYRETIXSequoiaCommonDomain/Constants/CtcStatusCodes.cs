/*
 * Integer status codes for CTC movements, grouped into blocks by range: 1 to 3 for movements, 20
 * to 39 for declarations, 70 to 75 for arrivals, 100 to 106 for unloading, then 150, 151, 200 and
 * 250, 300 to 302, and 10020 to 10039. No two members share a value. Each member is a static int
 * field, not a const, so it is read at run time and can't serve as a switch case label or an
 * attribute argument.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CtcStatusCodes
    {
        #region Sdc 0155

        /// <summary>
        /// These three sit below the HELIOS range, which starts at 20, so a test of code &gt;= 20
        /// separates them from the HELIOS codes.
        /// </summary>
        public static int MovementCreated = 1;
        public static int MovementUpdated = 2;
        public static int MovementCancelled = 3;

        #endregion

        #region HELIOS Codes

        /// <summary>
        /// Declaration codes run without gaps from 20 to 39, and the intention-to-control block
        /// further down mirrors this range.
        /// </summary>
        public static int Created = 20;

        public static int DeclarationUpdated = 21;

        public static int SubmittingDeclaration = 22;

        public static int DeclarationSubmitted = 23;

        public static int DeclarationFailedToSend = 24;

        public static int AmendedDeclarationAcknowledged = 25;

        public static int CancellationRejected = 26;

        public static int DeclarationCancelled = 27;

        public static int DiscrepanciesReportedAtDestination = 28;

        public static int DeclarationAcknowledged = 29;

        public static int DeclarationRejected = 30;

        public static int MrnAllocated = 31;

        public static int GoodsReleasedForTransit = 32;

        public static int NotReleaseForTransit = 33;

        public static int GuaranteeNotValid = 34;

        public static int IncidentReported = 35;

        public static int AmendmentRejected = 36;

        public static int DeclarationCancellationSubmitting = 37;

        public static int DeclarationCancellationSubmitted = 38;

        public static int DeclarationCancellationTransmissionFailed = 39;

        /// <summary>
        /// Arrival codes start a new block at 70, which leaves 40 to 69 unused.
        /// </summary>
        public static int ArrivalCreated = 70;

        public static int ArrivalUpdated = 71;

        public static int ArrivalSubmitting = 72;

        public static int ArrivalSubmitted = 73;

        public static int ArrivalFailedToSend = 74;

        public static int ArrivalNotificationRejected = 75;


        public static int UnloadingPermissionGranted = 100;

        public static int UnloadingRemarksCreated = 101;

        public static int UnloadingRemarksAwaitingTransmission = 102;

        public static int UnloadingRemarksSubmitted = 103;

        public static int UnloadingRemarksTransmissionFailed = 104;

        public static int UnloadingInformationRejected = 105;

        /// <summary>
        /// 106 comes after 105, although its name pairs with UnloadingRemarksSubmitted at 103.
        /// Numeric order in this block doesn't follow the order the names suggest, so test members
        /// one by one rather than by range.
        /// </summary>
        public static int UnloadingRemarksSubmitting = 106;

        public static int GoodsReleasedFromTransit = 150;

        public static int UnloadingRemarksGoodsReleasedFromTransit = 151;

        public static int GoodsNotReleasedFromTransit = 200;

        public static int PresentationRejected = 250;

        /// <summary>
        /// Codes 300 to 302 cover the three build failures: declaration, arrival and unloading
        /// remarks.
        /// </summary>
        public static int UnableToBuildDeclaration = 300;

        public static int UnableToBuildArrival = 301;

        public static int UnableToBuildUnloadingRemarks = 302;

        #endregion

        #region Intention To Control Status Codes

        /// <summary>
        /// Each code here is its HELIOS counterpart plus 10000. DeclarationSubmitted 23 becomes
        /// DeclarationSubmittedIntentionToControl 10023, and GuaranteeNotValid 34 becomes
        /// GuaranteeNoTValidIntentionToControl 10034, so subtracting 10000 maps back.
        /// </summary>
        public static int CreatedIntentionToControl = 10020;

        public static int DeclarationUpdatedIntentionToControl = 10021;

        public static int SubmittingDeclarationIntentionToControl= 10022;

        public static int DeclarationSubmittedIntentionToControl = 10023;

        public static int DeclarationFailedToSendIntentionToControl = 10024;

        public static int AmendedDeclarationAcknowledgedIntentionToControl = 10025;

        public static int CancellationRejectedIntentionToControl = 10026;

        public static int DeclarationCancelledIntentionToControl = 10027;

        public static int DiscrepanciesReportedAtDestinationIntentionToControl = 10028;

        public static int DeclarationAcknowledgedIntentionToControl = 10029;

        public static int DeclarationRejectedIntentionToControl = 10030;

        public static int MrnAllocatedIntentionToControl = 10031;

        public static int GoodsReleasedForTransitIntentionToControl = 10032;

        public static int NoReleaseForTransitIntentionToControl = 10033;

        public static int GuaranteeNoTValidIntentionToControl = 10034;

        public static int IncidentReportedIntentionToControl = 10035;

        public static int AmendmentRejectedIntentionToControl = 10036;

        public static int DeclarationCancellationSubmittingIntentionToControl = 10037;

        public static int DeclarationCancellationSubmittedIntentionToControl = 10038;

        public static int DeclarationCancellationTransmissionFailedIntentionToControl = 10039;

        #endregion
    }
}
