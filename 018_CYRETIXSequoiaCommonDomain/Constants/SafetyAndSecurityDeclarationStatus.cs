namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    /// <summary>
    /// Declaration statuses for CDS safety and security messages. All statuses where there could be more
    /// than one do not have a static value, the default value is used.
    /// </summary>
    public static class SafetyAndSecurityDeclarationStatus
    {
        /// <summary>
        /// Value for status where none is set
        /// </summary>
        public static int None = 0;

        /// <summary>
        /// Value for status where declaration has been created
        /// </summary>
        public static int Created = 1;

        /// <summary>
        /// Value for status where declaration has been updated
        /// </summary>
        public static int Updated = 2;

        /// <summary>
        /// Value for status where declaration is having safety and security submission submitted
        /// </summary>
        public static int SubmittingDeclaration = 3;

        /// <summary>
        /// Value for status where declaration has been successfully submitted (other than acceptance or rejection)
        /// </summary>
        public static int DeclarationSubmitted = 4;

        /// <summary>
        /// Value for status where a communications error with CDS has been returned
        /// </summary>
        public static int CommunicationErrorSubmittingDeclaration = 5;

        /// <summary>
        /// Value for status where declaration has been rejected by CDS
        /// </summary>
        public static int DeclarationRejected = 6;

        /// <summary>
        /// Value for status where declaration has been accepted by CDS
        /// </summary>
        public static int Accepted = 7;

        /// <summary>
        /// Value for status where declaration is having safety and security amendment submitted
        /// </summary>
        public static int SubmittingAmendment = 8;

        /// <summary>
        /// Value for status where amendment has been successfully submitted (other than acceptance or rejection)
        /// </summary>
        public static int AmendmentSubmitted = 9;

        /// <summary>
        /// Value for status where a communications error with CDS has been returned
        /// </summary>
        public static int CommunicationErrorSubmittingAmendment = 10;

        /// <summary>
        /// Value for status where amendment has been rejected by CDS
        /// </summary>
        public static int AmendmentRejected = 11;

        /// <summary>
        /// Value for status where amendment has been accepted by CDS
        /// </summary>
        public static int AmendmentAccepted = 12;

        /// <summary>
        /// Value for status when goods can't be loaded on plane for a shipment.
        /// </summary>
        public static int DoNotLoad = 13;
    }
}
