/*
 * Holds fixed error-code strings, one for each client operation that can fail, such as fetching
 * data, searching tariff chapters or opening a declaration. The values are strings with a leading
 * zero, which would be lost if they were parsed as integers.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    internal class ErrorCodes
    {
        /// <summary>
        /// Each constant has a distinct value, running consecutively from 04885 to 04899.
        /// </summary>
        internal const string FetchDataErrorCode = "04885";
        internal const string CrmDocumentFetchDataErrorCode = "04886";
        internal const string FetchItemTemplatesDataErrorCode = "04887";
        internal const string FetchTemplatesDataForNewDeclarationDialogErrorCode = "04888";
        internal const string MultipleDeclarationsAssociatedToInventoryRecordErrorCode = "04889";
        internal const string FetchChapterForChapterSearchErrorCode = "04890";
        internal const string FetchChapterFromChapterSelectionErrorCode = "04891";
        internal const string FetchDataForIndexSearchErrorCode = "04892";
        internal const string FetchDataForKeywordSearchErrorCode = "04893";
        internal const string FetchDataForChapterDetailsErrorCode = "04894";
        internal const string OpenDeclarationErrorCode = "04895";
        internal const string FetchCrmFavouritesErrorCode = "04896";
        internal const string FetchTariffDataErrorCode = "04897";
        internal const string FetchCrmCpcDefaultDataErrorCode = "04898";
        internal const string FetchUnarrivedPreArrivalDeclarations = "04899";
    }
}
