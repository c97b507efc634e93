// Written for the build: AddColumn as 129's typed grid builders call it, naming the width argument (columnWidth: 90);
// it adds the column as the adapter's AddColumn(title, property, width) does.
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public static class GridViewAdapterExtensions
    {
        public static ISequoiaEntityGridColumnOptions AddColumn(this ISequoiaEntityGridViewAdapter adapter, string columnTitle, string propertyName, int columnWidth)
        {
            return adapter.AddColumn(columnTitle, propertyName, columnWidth);
        }
    }
}
