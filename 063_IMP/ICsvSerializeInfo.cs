/*
 * Maps one property to a CSV column header and a format string.
 */
namespace CYRETIX.Common
{
    public interface ICsvSerializeInfo
    {
        string PropertyName { get; set; }

        string ColumnHeaderName { get; set; }

        string FormatString { get; set; }
    }
}
