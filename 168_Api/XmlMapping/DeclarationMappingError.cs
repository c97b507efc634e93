/*
 * One mapping failure, a rule name with its message, which the XML mappers append to the caller's
 * error list.
 */
namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class DeclarationMappingError
    {
        internal string RuleName { get; set; }

        internal string ErrorMessage { get; set; }

        internal DeclarationMappingError(string ruleName, string errorMessage)
        {
            RuleName = ruleName;
            ErrorMessage = errorMessage;
        }
    }
}
