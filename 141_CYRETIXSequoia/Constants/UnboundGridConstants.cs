/*
 * Names the unbound grid column that shows a row's validation status.
 */
namespace CYRETIX.Sequoia.Client.Ics.Constants
{
    public class UnboundGridConstants
    {
        internal const string UnboundValidationStatusColumn = "UnboundValidationStatusColumn";
    }
}
