/*
 * GUID strings for six external removal states: created, processing, processed and deleted, plus
 * separate error states for created and for processed. Each state is compared as its own value.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class ExternalRemovalStates
    {
        public const string ExternalRemovalDeleted = "9720DC36-C269-440A-B088-123ACAF6A857";

        public const string ExternalRemovalProcessing = "9EA69E48-325F-4736-9EC7-207A72474FA5";

        public const string ExternalRemovalCreated = "27DBF2EF-5C8C-4760-A41D-483E11A7D0F9";

        public const string ExternalRemovalProcessed = "2FD5A1A3-5AFE-4088-B33C-959F283E98E3";

        public const string ExternalRemovalProcessedErrors = "256F4718-488E-437E-A80F-C0D2CF02384D";

        public const string ExternalRemovalCreatedErrors = "54389F2E-7215-4A66-A3AC-EFA6215EC26C";
    }
}
