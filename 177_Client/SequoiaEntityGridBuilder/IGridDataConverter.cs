/*
 * Converts a row's data into a value for an unbound column of the DevExpress type given by
 * ConvertsTo.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using DevExpress.Data;

    public interface IGridDataConverter
    {
        object Convert(object rowData);

        UnboundColumnType ConvertsTo { get; }
    }
}
