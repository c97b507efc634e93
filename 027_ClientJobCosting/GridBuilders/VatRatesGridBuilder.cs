/*
 * Lays out an editable grid of VAT rates bound to VatRateViewObject: rate, valid-from and
 * valid-to, each 100 wide. Input masks limit what can be typed into each column. Editing is
 * allowed grid-wide, while filtering, filter editing, grouping and column customisation are off. A
 * context menu is registered under VatRateContextMenu.
 */
#region Directives

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor;
using CYRETIX.Common;

#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    public class VatRatesGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Protected Methods

        protected override void ConfigureColumns()
        {
            // The regex accepts one or two digits with an optional point and one or two decimals.
            // For example, 20, 5, 17.5 and 12.25 pass, while 100, "20." and 0.125 fail, so no rate
            // above 99.99 can be typed.
            GridViewAdapter
                .AddColumn(Resources.VatRateColumnCaption, Utilities.GetMemberName<VatRateViewObject>(x => x.Rate), 100)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.RegEx, @"^[0-9]{1,2}(\.[0-9]{1,2})?$")
                .CreateColumn();

            GridViewAdapter
                .AddColumn(Resources.VatRateValidFromColumnCaption, Utilities.GetMemberName<VatRateViewObject>(x => x.ValidFrom), 100)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();

            // Both validity dates use the short date pattern "d", so only the date part is shown
            // and entered.
            GridViewAdapter
                .AddColumn(Resources.VatRateValidToColumnCaption, Utilities.GetMemberName<VatRateViewObject>(x => x.ValidTo), 100)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .Mask(CYRETIXMaskType.DateTime, "d")
                .CreateColumn();
        }

        protected override void ConfigureGridSettings()
        {
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            GridViewAdapter.ReadOnly = false;
            GridViewAdapter.AllowBestFitOptions = false;
            GridViewAdapter.ContextMenuUri = @"contextMenu://VatRateContextMenu";
            GridViewAdapter.AllowColumnCustomisation = false;
            GridViewAdapter.AllowColumnFiltering = false;
            GridViewAdapter.AllowFilterEditing = false;
            GridViewAdapter.AllowGroupBy = false;
        }

        #endregion Protected Methods
    }
}
