/*
 * Builds the product list grid over ICrmProductSummary rows with thirteen columns, whose field
 * names come from member expressions. Regex masks are applied to the unit price, weight and
 * adjustment-percentage columns. Positions step by 100, except gross weight at 850, which places
 * it between net weight (800) and VAT (900). The settings make the grid read-only with single
 * selection and attach a context menu by URI.
 */
namespace CYRETIX.Sequoia.Client.Crm.GridBuilders
{
    using System.Linq.Expressions;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Crm.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

    public class ProductListGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            // The lambda names the bound property, so renaming a member of ICrmProductSummary
            // breaks compilation instead of leaving a stale string.
            GridViewAdapter.AddColumn(Resources.ProductSupplierColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.SupplierName), 100)
                .DefaultPosition(100)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.ProductCode), 100)
                .DefaultPosition(200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProductDescriptionColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.Description), 100)
                .DefaultPosition(300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.CommodityCode), 80)
                .DefaultPosition(400)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AdditionalCodeColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ProductCurrencyColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.CurrencyCode), 60)
                .DefaultPosition(600)
                .CreateColumn();

            // The mask accepts one to ten digits with an optional fraction of one or two digits.
            // For example, 1234.5 and 99.99 match, while 1.234, -5 and .5 do not.
            GridViewAdapter.AddColumn(Resources.ProductUnitPriceColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.UnitPrice), 80)
                .DefaultPosition(700)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,10}(\.[0-9]{1,2})?$")
                .CreateColumn();

            // Weights allow up to eleven integer digits and three decimals, so 12.345 matches and
            // 12.3456 does not.
            GridViewAdapter.AddColumn(Resources.ProductNetWeightColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.NetWeight), 80)
                .DefaultPosition(800)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            // Gross weight uses the same mask as net weight and sits at 850, directly after it.
            GridViewAdapter.AddColumn(Resources.ProductGrossWeightColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.GrossWeight), 80)
                .DefaultPosition(850)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,11}(\.[0-9]{1,3})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VatColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.VatRateDescription), 40)
                .DefaultPosition(900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ValuationAdjustmentCodeColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.ValuationAdjustmentDescription), 60)
                .DefaultPosition(1000)
                .CreateColumn();

            // Only this mask permits a leading minus, so negative adjustments such as -12.5 match.
            // The integer part is limited to three digits, so 1000 fails.
            GridViewAdapter.AddColumn(Resources.ValuationAdjustmentPercentageColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.ValuationAdjustmentPercentage), 60)
                .DefaultPosition(1100)
                .Mask(CYRETIXMaskType.RegEx, @"^-?[0-9]{1,3}(\.[0-9]{1,3})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ValuationMethodColumnCaption, Utilities.GetMemberName<ICrmProductSummary>(x => x.ValuationMethodDescription), 80)
                .DefaultPosition(1200)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = true;
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is referenced by a URI string rather than by a type.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Pressing the down arrow on the last row does not add a new row.
            GridViewAdapter.AllowNewRowOnDownArrow = false;
        }
    }
}
