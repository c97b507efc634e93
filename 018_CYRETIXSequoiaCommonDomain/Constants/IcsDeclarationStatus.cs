/*
 * Maps each ICS declaration state to an integer code. The codes are grouped into submission,
 * amendment, cancellation and information-response stages, and each stage has its own
 * communication-error and failed-to-build codes. These are static fields rather than constants, so
 * they are read at run time and cannot appear as switch case labels or attribute arguments.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class IcsDeclarationStatus
    {
        /// <summary>
        /// None is 0, the default of an int, so a status field that was never set reads as None.
        /// </summary>
        public static int None = 0;
        public static int Created = 1;
        public static int Updated = 2;
        public static int SubmittingDeclaration = 3;
        public static int DeclarationSubmitted = 4;
        public static int CommunicationErrorSubmittingDeclaration = 5;
        public static int Registered = 6;
        public static int Errorsreported = 7;
        public static int FailedToBuildDeclaration = 8;
        public static int AmendmentSubmitting = 9;
        public static int AmendmentSubmitted = 10;
        public static int AmendmentRegistered = 11;
        /// <summary>
        /// Numbering skips 12 here and 18 further down, so the codes are not contiguous. A range
        /// check such as 0 to 29 would let those two unused values through.
        /// </summary>
        public static int CommunicationErrorSubmittingAmendment = 13;
        public static int FailedToBuildAmendment = 14;
        public static int CancellationSubmitting = 15;
        public static int CancellationSubmitted = 16;
        public static int CancellationRegistered = 17;
        public static int CommunicationErrorSubmittingCancellation = 19;
        public static int FailedToBuildCancellation = 20;
        public static int InformationRequested = 21;
        public static int AmendmentRequested = 22;
        public static int InformationResponseSubmitting = 23;
        public static int InformationResponseSubmitted = 24;
        public static int CommunicationErrorSubmittingInformationResponse = 25;
        public static int Completed = 26;
        public static int NotificationOfControl = 27;
        public static int FailedToBuildInformationResponse = 28;
        public static int InformationResponseRejected = 29;
    }
}
