/*
 * Error code strings for the transit client, each a short numeric text. One six-digit code covers
 * loading the XML message. A 900xx series covers page data fetches, declaration, arrival, movement
 * and unloading-remarks builds, template lookups and message detail responses.
 */
namespace CYRETIX.Sequoia.Client.Ctc.Constants
{
    internal static class ErrorCodes
    {
        /// <summary>
        /// Declared const, so its value is compiled into each caller, and only this code can serve
        /// as a switch case label. The 900xx codes below are static fields read at run time.
        /// </summary>
        internal const string CtcXmlMessageLoadErrorCode = "810005";

        internal static string DocumentsPageFetchDataError = "90001";
        internal static string CtcDeclarationBuildError = "90002";
        internal static string CtcDeclarationFetchDataError = "90003";
        internal static string CtcMovementBuildError = "90004";
        internal static string FetchCtcDeclarationValidationResultsErrorCode = "90005";
        internal static string FetchCtcDeclarationReportsErrorCode = "90006";
        internal static string CtcDeclarationTemplateBuildError = "90007";
        internal static string CtcDeclarationTemplateFetchDataError = "90008";
        internal static string CtcMessageDetailPresenter009CancellationError = "90010";
        internal static string CtcMessageDetailPresenter060ControlDecisionError = "90011";
        internal static string FindDeclarationTemplateFetchDataError = "90012";
        internal static string CtcArrivalFetchDataError = "90013";
        internal static string CtcArrivalBuildError = "90014";
        internal static string CtcMessageDetailPresenter043CtcResponseError = "90015";
        internal static string CtcUnloadingRemarksBuildError = "90016";
        internal static string CtcUnloadingRemarksFetchError = "90017";
        internal static string CtcMessageDetailPresenter025CtcResponseError = "90018";
        internal static string CtcMessageDetailPresenter182CtcResponseError = "90020";
        internal static string CtcMessageDetailPresenter035CtcResponseError = "90019";
        internal static string CtcArrivalTemplateBuildError = "90019";
        internal static string FindArrivalTemplateFetchDataError = "90021";
    }
}
