/*
 * Builds the grid for supervising and presentation offices, using the supervising-office caption
 * resources. It has a code column and a literal "Name" column. The grid is read-only and
 * single-selection, with sorting and filtering on.
 */
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Core.GridBuilders
{
    public class SupervisingAndPresentationOfficeLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Captions come from the SupervisingOffice resources, and the field names are
            // unchecked strings.
            GridViewAdapter.AddColumn(Resources.SupervisingOfficeLookupGridBuilderCodeColumnCaption, "Code", 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // At 300, the name column is the widest column in these grids.
            GridViewAdapter.AddColumn(Resources.SupervisingOfficeLookupGridBuilderNameColumnCaption, "Name", 300)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Same settings as the other sortable lookups.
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
