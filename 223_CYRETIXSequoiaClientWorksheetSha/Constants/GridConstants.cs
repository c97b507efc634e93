/*
 * Column keys for unbound grid columns showing a worksheet row's status, finalised state and
 * customer; each value equals its constant name.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.Constants
{
    public class GridConstants
    {
        public const string UnboundWorksheetRowStatusColumn = "UnboundWorksheetRowStatusColumn";
        public const string UnboundWorksheetFinalisedColumn = "UnboundWorksheetFinalisedColumn";
        public const string UnboundWorksheetCustomerColumn = "UnboundWorksheetCustomerColumn";
    }
}
