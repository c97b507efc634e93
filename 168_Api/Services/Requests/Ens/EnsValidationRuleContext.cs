/*
 * Holds three internal string constants whose values name creating, sending and amending a safety
 * and security declaration.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests.Ens
{
    public class EnsValidationRuleContext
    {
        internal const string CreateDeclaration = "CreateSafetyAndSecurityDeclaration";
        internal const string SendDeclaration = "SendSafetyAndSecurityDeclaration";
        internal const string AmendDeclaration = "AmendSafetyAndSecurityDeclaration";
    }
}
