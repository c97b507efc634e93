/*
 * Builds a read-only, single-selection lookup grid of Code and Description. Compared with the
 * other lookup builders it is more locked down: filtering, sorting and best fit are all off,
 * leaving column customisation as the only layout change a user can make, and that is not saved.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsTypeOfIdentificationOfMeansOfTransportGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Code is given 75 here rather than the 60 used by the location and package grids.
            GridViewAdapter.AddColumn(Properties.Resources.IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderCodeColumnCaption, "Code", 75)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.IcsTypeOfIdentificationOfMeansOfTransportLookupGridBuilderDescriptionColumnCaption, "Description", 200)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Filtering, best fit and sorting are off, so rows keep the order in which the grid
            // receives them.
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
