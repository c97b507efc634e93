/*
 * Builds a two-column lookup grid of Code and Description entries through the adapter inherited
 * from SequoiaEntityGridBuilderBase. The grid is read-only with single-row selection, and it
 * allows filtering, sorting, best fit and column customisation but no grouping and no saved
 * customisation.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsPackageLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // With DefaultPosition 100 against 200, Code sits left of Description by default; both
            // columns start visible.
            GridViewAdapter.AddColumn(Properties.Resources.IcsPackageLookupGridBuilderTypeColumnCaption, "Code", 60)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Properties.Resources.IcsPackageLookupGridBuilderDescriptionColumnCaption, "Description", 200)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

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
