/*
 * String keys naming the grid builders for account lookup and the worksheet list.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.Constants
{
    public class GridBuilderNames
    {
        public const string AccountLookupGridBuilderName = "grid://AccountLookupGridBuilder";
        public const string WorksheetListGridBuilder = "grid://worksheetList";
    }
}
