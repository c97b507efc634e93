/*
 * Lists the error codes reported when ICS declaration editors, validation results, reports or
 * message detail notifications fail. They are six-digit strings running from 810000 to 810004 in
 * sequence.
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class ErrorCodes
    {
        public ErrorCodes()
        {
        }

        internal const string IcsDeclarationEditorLoadErrorCode = "810000";
        internal const string IcsInformationRequestEditorLoadErrorCode = "810001";
        internal const string FetchIcsDeclarationValidationResultsErrorCode = "810002";
        internal const string IcsMessageDetailPresenterNotificationOfControlErrorCode = "810003";
        internal const string FetchIcsDeclarationReportsErrorCode = "810004";
    }
}
