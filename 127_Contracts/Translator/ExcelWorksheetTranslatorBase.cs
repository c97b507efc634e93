/*
 * Shared cell readers for Excel translators: each takes a row and a zero-based cell index and
 * converts the raw value through WorksheetConversionHelper.
 */
using CYRETIX.Common.SpreadsheetReader;

namespace CYRETIX.Sequoia.Worksheet.Translators.Translator
{
    public class ExcelWorksheetTranslatorBase : WorksheetTranslatorBase
    {
        protected static string GetStringValueFromRow(IRow row, int cellNumber)
        {
            // A cell past the end of the row yields null instead of an error.
            if (row.Cells.Count <= cellNumber) return null;
            return WorksheetConversionHelper.SanitiseRawValue(row.Cells[cellNumber].RawValue);
        }

        /// <summary>
        /// Returns true only for a non-null result. An ArgumentOutOfRangeException clears the
        /// result, while other exceptions propagate.
        /// </summary>
        protected static bool TryGetDecimalValueFromRow(IRow row, int rowNumber, int cellNumber, int numberOfDecimalPlaces, out decimal? result)
        {
            try
            {
                result = WorksheetConversionHelper.ConvertToDecimal(row.Cells[cellNumber].RawValue, rowNumber, cellNumber,
                                                                   numberOfDecimalPlaces);
                return result != null;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                result = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the parsed value itself, so a false cell and a failed read both give false.
        /// </summary>
        protected static bool TryGetBooleanValueFromRow(IRow row, int rowNumber, int cellNumber, out bool result)
        {
            try
            {
                result = WorksheetConversionHelper.ConvertToBoolean(row.Cells[cellNumber].RawValue, rowNumber, cellNumber);
                return result;
            }
            catch (System.ArgumentOutOfRangeException)
            {
                result = false;
                return false;
            }
        }
    }
}
