/*
 * Decides whether a row entity carries any data by reflecting over the properties of the
 * IWorksheetRow interface.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
    public static class WorksheetRowExtensions
    {
        public static bool IsEmpty(this IWorksheetRow row)
        {
            // Identity and line-number properties, nulls, booleans and values whose text is empty
            // all count as blank.
            var propValues = typeof(IWorksheetRow).GetProperties()
                .Where(prop => prop.Name != "WorksheetRowId" && prop.Name != "WorksheetHeaderId" && prop.Name != "LineNumber")
                .Select((prop) => prop.GetValue(row, null))
                .Where((val) => val != null && val.GetType() != typeof(bool))
                .Select((val) => val.ToString())
                .Where(str => str.Length > 0);

            return !propValues.Any();
        }
    }
}
