/*
 * Lays out a read-only grid of the goods items in a house consignment, showing item number,
 * commodity code, description, package count and gross mass. The two numeric columns have sum
 * footers. Both overrides configure the grid only through the base class's GridViewAdapter.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseConsignmentItemsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseConsignmentItemsGridBuilderItemNumberColumnCaption, "GoodsItemNumber", 28)
                .DefaultPosition(0)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseConsignmentItemsGridBuilderCommodityCodeColumnCaption, "CommodityCode", 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseConsignmentItemsGridBuilderDescriptionOfGoodsColumnCaption, "DescriptionOfGoods", 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            // The "0" format shows whole numbers, so 12.0 displays as 12. The footer sums the
            // column with a plain "{0}", so rows of 3, 5 and 4 show 12.
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption, "PackageCount", 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .NumericDisplayFormat("0")
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0}")
                .CreateColumn();

            // The "0.######" format keeps up to six decimals and drops trailing zeros, so 2.50
            // shows as 2.5. The footer uses N3, which fixes three decimals and adds group
            // separators, so rows of 2.5 and 1000.25 sum to 1,002.750 in an English culture.
            GridViewAdapter
                .AddColumn(Resources.IcsDeclarationHouseConsignmentItemsGridBuilderGrossMassColumnCaption, "GrossMass", 60)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .NumericDisplayFormat("0.######")
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            // Best-fit is allowed here but customisation saving is off, so column changes a user
            // makes in this grid are not saved.
            GridViewAdapter.AllowBestFitOptions = true;
            GridViewAdapter.AllowColumnCustomisation = true;
            GridViewAdapter.AllowSort = true;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
