/*
 * Builds a read-only grid of declaration items showing item number, gross mass, commodity code and
 * goods description, with one row selectable at a time. The column names come from lambdas on the
 * item view object, so renaming a property keeps each column bound to it. Default positions 100 to
 * 400 set the left-to-right order.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GridBuilders
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using DevExpress.Data;

    public class SafetyAndSecurityDeclarationItemSelectionGridBuilder : SequoiaEntityGridBuilderBase
    {
        protected override void ConfigureColumns()
        {
            this.GridViewAdapter.AddColumn(Resources.ItemNumberColumnCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationItemViewObject>(x => x.ItemNumber), 40)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            // Both the cells and the footer sum are formatted to three decimals. Rows of 12.5 and
            // 3.25 show as 12.500 and 3.250, with a total of 15.750. Group separators and the
            // decimal mark follow the current culture.
            this.GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationItemViewObject>(x => x.GrossMass), 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .NumericDisplayFormat("{0:N3}")
                .Summary(SummaryItemType.Sum, "{0:N3}")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationItemViewObject>(x => x.CommodityCode), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // At 345, this is the widest column, so long descriptions have the most room.
            this.GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<SafetyAndSecurityDeclarationItemViewObject>(x => x.GoodsDescription), 345)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            // With single selection, a choice always refers to exactly one item.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = true;
            this.GridViewAdapter.ShowRecordIndicator = false;
            this.GridViewAdapter.ReadOnly = true;
            // Users can filter this grid to find items, even though it is read-only and cannot be
            // sorted or grouped.
            this.GridViewAdapter.AllowColumnFiltering = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            this.GridViewAdapter.AllowColumnCustomisation = false;
            this.GridViewAdapter.AllowSort = false;
            this.GridViewAdapter.AllowCustomisationSaving = false;
            this.GridViewAdapter.AllowGroupBy = false;
        }
    }
}
