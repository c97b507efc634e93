/*
 * Lists declaration items in a read-only grid of eight columns bound to
 * CdsDeclarationItemViewObject, with only one row selectable at a time. The item price,
 * statistical value, net mass and gross mass columns carry DevExpress Sum summaries across the
 * rows. Money totals use two decimals and masses use three. ConfigureGridSettings allows filtering
 * but not sorting and gives this grid a border.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class ExportItemSelectionGridBuilder : SequoiaEntityGridBuilderBase<CdsDeclarationItemViewObject>
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(
                Resources.ItemNumberColumnCaption,
                Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.ItemNumber),
                columnWidth: 40
            ).DefaultPosition(10).DefaultVisible(true)
            .CreateColumn();

            GridViewAdapter
                .AddColumn(
                    Resources.CpcCodeColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.CpcCode),
                    columnWidth: 70
                ).DefaultPosition(20).DefaultVisible(true)
                .CreateColumn();

            GridViewAdapter
                .AddColumn(
                    Resources.CommodityCodeColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.CommodityCode),
                    columnWidth: 100
                ).DefaultPosition(30).DefaultVisible(true)
                .CreateColumn();

            // "{0:N2}" formats the summed total with group separators and two decimals. For
            // example, items of 1000 and 234.5 sum to "1,234.50" under a culture that groups with
            // commas.
            GridViewAdapter
                .AddColumn(
                    Resources.ItemPriceColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.ItemPrice),
                    columnWidth: 90
                ).DefaultPosition(40).DefaultVisible(true)
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
                .CreateColumn();


            GridViewAdapter.AddColumn(
                    Resources.StatisticalValueColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.StatisticalValue),
                    columnWidth: 90
                ).DefaultPosition(50).DefaultVisible(true)
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N2}")
                .CreateColumn();

            // NumericDisplayFormat and the summary both use N3, so a single mass of 12.3456 shows
            // as 12.346 and the total also keeps three decimals. Changing only one of the two
            // format strings would make cells and total disagree.
            GridViewAdapter
                .AddColumn(
                    Resources.NetMassColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.NetMass),
                    columnWidth: 90
                ).NumericDisplayFormat("{0:N3}").DefaultPosition(60).DefaultVisible(true)
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            // Gross mass repeats the net-mass setup. Only the order of DefaultPosition and
            // NumericDisplayFormat in the chain differs, and both still come before CreateColumn.
            GridViewAdapter.AddColumn(
                    Resources.GrossMassColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.GrossMass),
                    columnWidth: 90
                ).DefaultPosition(70).NumericDisplayFormat("{0:N3}").DefaultVisible(true)
                .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();


            // At a width of 345, the goods description is the widest column in this grid; the
            // other seven range from 40 to 100.
            GridViewAdapter.AddColumn(
                    Resources.GoodsDescriptionColumnCaption,
                    Utilities.GetMemberName<CdsDeclarationItemViewObject>(x => x.GoodsDescription),
                    columnWidth: 345
                ).DefaultPosition(80).DefaultVisible(true)
                .CreateColumn();
        }


        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            // ShowBorder is true here and false in every other grid builder in this folder.
            // Filtering is allowed while sorting stays off.
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;

            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowColumnFiltering = true;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowSort = false;
            GridViewAdapter.AllowCustomisationSaving = false;
            GridViewAdapter.AllowGroupBy = false;
        }
    }
}
