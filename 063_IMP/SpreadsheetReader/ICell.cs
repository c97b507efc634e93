/*
 * One spreadsheet cell, as text and as a raw value.
 */
namespace CYRETIX.Common.SpreadsheetReader
{
    public interface ICell
    {
        string Value { get; }
        object RawValue { get; }
    }
}
