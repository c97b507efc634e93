/*
 * Holds the action URIs that serve as privilege keys for ICS2 declaration and template operations.
 * CreateIcsDeclaration has the same text as the authorisation key returned by
 * IcsDeclarationCreator.
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class ActionCommandNames
    {
        public ActionCommandNames()
        {
        }

        internal const string CreateIcsDeclaration = "action://safetyandsecurity/ics2/declaration/create";
        internal const string AmendIcsDeclaration = "action://safetyandsecurity/ics2/declaration/amend";
        internal const string DeleteIcsDeclaration = "action://safetyandsecurity/ics2/declaration/delete";
        internal const string SendIcsDeclaration = "action://safetyandsecurity/ics2/declaration/send";
        internal const string CreateIcsTemplateAction = "action://declaration/uk/createTemplate";
        internal const string DeleteIcsDeclarationTemplateAction = "action://declaration/uk/deleteTemplate";

        internal const string UseIcsTemplateAction = "action://declaration/uk/useTemplates";

        /// <summary>
        /// Same string as UseIcsTemplateAction, so a lookup by either key matches the same access
        /// right.
        /// </summary>
        internal const string FindIcsTemplateAction = "action://declaration/uk/useTemplates";

        /// <summary>
        /// Same string as DeleteIcsDeclarationTemplateAction, so both name one privilege.
        /// </summary>
        internal const string DeleteIcsTemplateAction = "action://declaration/uk/deleteTemplate";

        internal const string OpenIcsTemplateAction = "action://declaration/uk/openTemplate";
    }
}
