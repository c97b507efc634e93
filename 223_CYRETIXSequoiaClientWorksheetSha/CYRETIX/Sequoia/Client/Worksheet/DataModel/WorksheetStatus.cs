/*
 * Defines the three states a worksheet can be in; each carries a Description attribute giving a
 * readable explanation of that state.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Worksheet.DataModel
{
    public enum WorksheetStatus
    {
        [Description("Created and good to go")]       Created,
        [Description("Worksheet finalied and no further work allowed")]Finalised,
        [Description("Worksheet created with errors, no further work allowed until errors corrected")]CreatedWithErrors
    }
}
