/*
 * Configures a read-only, single-select lookup grid that lists warehouse authorisations by code
 * and name, using two columns set up through GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.Lookups
{
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

    public class WarehouseAuthorisationLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Code sits at default position 100 and Name at 200, so the authorisation code appears
            // first.
            GridViewAdapter.AddColumn(Resources.WarehouseAuthorisationLookupGridAuthorisationColumnCaption, "Code", 100).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.WarehouseAuthorisationLookupGridWarehouseNameColumnCaption, "Name", 200).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Filtering and sorting are both off here, so users cannot reorder or narrow the rows
            // by column. Column customisation is still allowed but is not saved.
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
