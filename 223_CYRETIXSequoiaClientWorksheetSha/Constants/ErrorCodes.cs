/*
 * Holds error code constants, here the code for failures fetching worksheet list data.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.Constants
{
    public class ErrorCodes
    {
        internal const string WorksheetListFetchDataError = "770000";
    }
}
