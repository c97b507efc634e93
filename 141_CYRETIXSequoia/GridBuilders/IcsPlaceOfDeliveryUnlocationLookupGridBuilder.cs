/*
 * Builds a read-only lookup grid with a Code column and a Name column, one selectable row at a
 * time. Filtering, sorting, best fit and column customisation stay available to the user, while
 * grouping and customisation saving are disabled.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsPlaceOfDeliveryUnlocationLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Properties.Resources.IcsPlaceOfDeliveryUnlocationLookupGridBuilderTypeColumnCaption, "Code", 60)
                .DefaultPosition(100).DefaultVisible(true).CreateColumn();
            // This column binds Name, not Description, while taking its caption from the
            // description resource.
            this.GridViewAdapter.AddColumn(Properties.Resources.IcsPlaceOfDeliveryUnlocationLookupGridBuilderDescriptionColumnCaption, "Name", 200)
                .DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // Single-row selection means each pick returns one location.
            this.GridViewAdapter.AllowMultipleRowSelect = false;

            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;

            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = true;
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
