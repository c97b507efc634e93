/*
 * Numeric error code strings for failures fetching available and open worksheets.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class ErrorCodes
    {
        internal const string AvailableWorksheetListFetchError = "770001";
        internal const string OpenWorksheetFetchError = "770002";
    }
}
