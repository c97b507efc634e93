/*
 * Configures a read-only grid that lists declaration items, bound to CdsDeclarationItemViewObject.
 * It shows item number, CPC code, commodity code, price, net mass, gross mass and goods
 * description. No column has a mask. Price and both mass columns carry DevExpress Sum summaries.
 * Unlike the editing grids in this folder, it shows a border and allows column filtering; sorting,
 * grouping, multi-row selection and customisation stay off.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GridBuilders
{
    public class ImportItemSelectionGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            GridViewAdapter.AddColumn(Resources.ItemNumberColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.ItemNumber), 40)
                .DefaultPosition(10)
                .DefaultVisible(true)
                .CreateColumn();
            
            GridViewAdapter.AddColumn(Resources.CpcCodeColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.CpcCode), 70)
                .DefaultPosition(20)
                .DefaultVisible(true)
                .CreateColumn();
        
            GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.CommodityCode), 100)
                .DefaultPosition(30)
                .DefaultVisible(true)
                .CreateColumn();
            
            // SummaryItemType.Sum totals the price column. The "{0:N2}" format adds group
            // separators and two decimals, so 1234.5 shows as 1,234.50 under an English culture.
            GridViewAdapter.AddColumn(Resources.ItemPriceColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.ItemPrice), 90)
                .DefaultPosition(40)
                .DefaultVisible(true)
                .Summary(SummaryItemType.Sum, "{0:N2}")
                .CreateColumn();
            
            // Cells and the summed footer both use N6, so a value of 2.5 shows as 2.500000 in both
            // places.
            GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.NetMass), 90).NumericDisplayFormat("{0:N6}")
                .DefaultPosition(50)
                .DefaultVisible(true)
                .Summary(SummaryItemType.Sum, "{0:N6}")
                .CreateColumn();
            
            // Gross mass repeats the net mass setup: N6 cells with a Sum footer in the same
            // format.
            GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.GrossMass), 90).NumericDisplayFormat("{0:N6}")
                .DefaultPosition(60)
                .DefaultVisible(true)
                .Summary(SummaryItemType.Sum, "{0:N6}")
                .CreateColumn();
            
            // Goods description gets the widest column of this grid, 345, and has no summary.
            GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName((CdsDeclarationItemViewObject x) => x.GoodsDescription), 345)
                .DefaultPosition(70)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = true;
            GridViewAdapter.ShowRecordIndicator = false;
            
            // With ReadOnly true and column filtering allowed, users can narrow the list by column
            // values but cannot change any cell.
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
