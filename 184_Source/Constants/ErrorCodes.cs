/*
 * Groups three internal six-digit error code strings in the 880000 range for the CDS worksheet
 * client.
 */
namespace CYRETIX.Sequoia.Client.CdsWorksheet.Constants
{
    internal class ErrorCodes 
    {
        internal const string AvailableWorksheetListFetchError= "880000";
        internal const string CdsWorksheetEditorLoadErrorCode = "880001";
        internal const string ImportCdsWorksheetFetchWorksheetsError = "880002";
    }
}
