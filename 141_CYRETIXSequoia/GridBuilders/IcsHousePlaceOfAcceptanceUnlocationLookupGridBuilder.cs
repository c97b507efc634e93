/*
 * Defines a read-only, two-column code and name grid for picking a house place of acceptance. No
 * input masks are set, and sorting, filtering and column customisation are allowed but not saved.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Neither column sets a mask, and the grid is read-only.
            GridViewAdapter.AddColumn(Resources.IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderTypeColumnCaption, "Code", 60).
                DefaultPosition(100).DefaultVisible(true).
                CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsHousePlaceOfAcceptanceUnlocationLookupGridBuilderDescriptionColumnCaption, "Name", 200).
                DefaultPosition(200).DefaultVisible(true).
                CreateColumn();
        }

        /// <summary>
        /// Unlike the editable child grids, this grid shows a border, is read-only, and allows
        /// filtering, sorting and column customisation; saving customisations stays off.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
