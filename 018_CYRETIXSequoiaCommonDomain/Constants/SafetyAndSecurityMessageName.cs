/*
 * Names Safety and Security messages by code. Each CC member's value is the bare code, so
 * CC304AAmendmentAccepted is CC304A, while ErrorResponse is plain text equal to its name.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public class SafetyAndSecurityMessageName
    {
        public const string CC304AAmendmentAccepted = "CC304A";
        public const string CC305AAmendmentRejected = "CC305A";
        public const string CC316ADeclarationRejected = "CC316A";
        public const string CC328ADeclarationAccepted = "CC328A";
        public const string CC351ADoNotLoad = "CC351A";
        public const string CC313AAmendment = "CC313A";
        public const string CC315ADeclaration = "CC315A";
        public const string ErrorResponse = "ErrorResponse";
    }
}
