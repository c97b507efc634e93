/*
 * Defines string names for the Send and Amend declaration actions.
 */
namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    public class Ics2ValidationRuleContext
    {
        internal const string SendIcsDeclaration = "Send";
        internal const string AmendIcsDeclaration = "Amend";
    }
}
