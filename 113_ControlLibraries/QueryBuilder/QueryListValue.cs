
/*
 * Plain pair of display text and underlying value that serves as one lookup entry.
 */
namespace CYRETIX.Sequoia.Controls.WinForms.QueryBuilder
{
    internal class QueryListValue : IQueryListValue
    {
        public string DisplayValue { get; set; }
        public object ActualValue { get; set; }
    }
}
