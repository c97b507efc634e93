/*
 * Configures a read-only, single-select lookup grid of goods locations with two columns,
 * description and formatted location. Both overrides work only through GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders.Lookups
{
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;

    public class GoodsLocationLookupGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Default positions 100 and 200 put Description before the formatted location. The
            // string arguments name the row properties each column shows.
            GridViewAdapter.AddColumn(Resources.GoodsLocationDescriptionGridColumnCaption, "Description", 150).DefaultPosition(100).DefaultVisible(true).CreateColumn();
            GridViewAdapter.AddColumn(Resources.GoodsLocationGridColumnCaption, "FormattedGoodsLocation", 110).DefaultPosition(200).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            // Unlike the warehouse authorisation lookup, this grid lets users filter and sort by
            // column. Column customisation is allowed but not saved.
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
