/*
 * Defines a read-only overview grid of house consignments on a declaration, showing house number,
 * reference, buyer, seller, package count, gross mass and item count. Package count and gross mass
 * carry sum summaries. Unlike the editable sibling grids, this one allows sorting, filtering and
 * column customisation, though customisations are not saved.
 */
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Ics.GridBuilders
{
    public class IcsDeclarationHouseConsignmentsGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // Column field names are plain strings, so renaming a bound property is not caught by
            // the compiler.
            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderHouseNumberColumnCaption, "HouseNumber", 28)
                                                 .DefaultPosition(0).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderUcrColumnCaption, "UniqueConsignmentReference", 80)
                                                 .DefaultPosition(100).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderBuyerColumnCaption, "BuyerDisplayValue", 100)
                                                 .DefaultPosition(200).DefaultVisible(true).CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderSellerColumnCaption, "SellerDisplayValue", 100)
                                                 .DefaultPosition(300).DefaultVisible(true).CreateColumn();

            // Format "0" shows packages as whole numbers, and the sum footer prints the raw total,
            // e.g. rows of 3 and 4 give 7.
            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderPackagesColumnCaption, "PackageCount", 100)
                                                .DefaultPosition(400).DefaultVisible(true).NumericDisplayFormat("0").Summary(SummaryItemType.Sum, "{0}").CreateColumn();

            // Gross mass shows up to six decimals with trailing zeros dropped, so 12.50 displays
            // as 12.5. The sum uses N3, which gives three decimals with group separators, e.g.
            // 1234.5 becomes 1,234.500 in an English culture.
            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderGrossMassColumnCaption, "GrossMass", 60)
                                                .DefaultPosition(500).DefaultVisible(true).NumericDisplayFormat("0.######").Summary(SummaryItemType.Sum, "{0:N3}").CreateColumn();

            GridViewAdapter.AddColumn(Resources.IcsDeclarationHouseConsignmentsGridBuilderNumberOfItemsColumnCaption, "NumberOfItems", 100)
                                                .DefaultPosition(600).DefaultVisible(true).CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            // ReadOnly true makes this a display grid; none of its columns sets a mask.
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
