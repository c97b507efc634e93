/*
 * Builds the grid for customs offices of exit. It has three columns, Code, Name and City, each
 * named by a literal string. The grid is read-only and single-selection, with sorting and column
 * filtering allowed. It is the only grid here with a third column.
 */
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class CustomsOfficeOfExitLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Positions 100, 200 and 300 give the code, name and city columns their default order.
            GridViewAdapter.AddColumn(Resources.CustomsOfficeOfExitLookupGridBuilderCustomsOfficeColumnName, "Code", 95)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomsOfficeOfExitLookupGridBuilderNameColumnName, "Name", 165)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // "City" is an unchecked string, like the other two field names, and must match a
            // member of the bound rows.
            GridViewAdapter.AddColumn(Resources.CustomsOfficeOfExitLookupGridBuilderCityColumnName, "City", 120)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // The settings match the sortable, filterable lookup grids.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
