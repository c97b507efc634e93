/*
 * Sets up the read-only grid that lists outstanding accruals, with columns bound to
 * OutstandingAccrualsListViewObject. ConfigureColumns adds thirteen columns. Each one is a single
 * fluent chain on the inherited GridViewAdapter: it names a resource caption, a member name read
 * from a lambda and a number, then sets a default position and visibility before CreateColumn
 * closes it. ConfigureGridSettings allows one row at a time, makes cells read-only, keeps saved
 * column layouts and names the context menu. The columns match OutstandingSalesListGridBuilder
 * except for Supplier and the Accrual-prefixed currency, amount and VAT members.
 */
namespace CYRETIX.Sequoia.Client.JobCosting.GridBuilders
{
    #region Using Directives

    using CYRETIX.Common;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.JobCosting.DataModel;
    using CYRETIX.Sequoia.Client.JobCosting.Properties;

    #endregion

    /// <summary>
    /// A concrete <see cref="SequoiaEntityGridBuilderBase"/>.
    /// </summary>
    public class OutstandingAccrualsListGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Override Methods

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // GetMemberName takes the property name from the lambda, so renaming Mode on the view
            // object breaks the build and never leaves a binding to a name that no longer exists.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderModeColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Mode), 80)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderTypeColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Type), 80)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderReferenceColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Reference), 160)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // At 240, Supplier has the largest number of any column in this grid. The sales grid
            // has no such column, so its charge code column starts at position 400 instead of 500.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderSupplierColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Supplier), 240)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            // The caption names the charge code, but the column binds ChargeCodeDescription, so it
            // shows the description member.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderChargeCodeColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.ChargeCodeDescription), 180)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderMasterColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Master), 120)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderHouseColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.House), 120)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            // Split takes position 750, between House at 700 and Currency at 800, so the positions
            // stay in ascending order without renumbering the columns after it.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderSplitColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.Split), 120)
                .DefaultPosition(750)
                .DefaultVisible(true)
                .CreateColumn();

            // This call is only split over several lines; its arguments take the same order as the
            // single-line calls: caption, AccrualCurrencyCode as the member, and 80.
            this.GridViewAdapter.AddColumn(
                Resources.OutstandingAccrualsGridBuilderCurrencyColumnCaption,
                Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.AccrualCurrencyCode),
                80)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();

            // The amount column binds AccrualAmount and sets no Mask, so unlike CreatedOn in the
            // batch transfer grid, no display format is set here.
            this.GridViewAdapter.AddColumn(
                Resources.OutstandingAccrualsGridBuilderAmountColumnCaption,
                Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.AccrualAmount),
                120)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();

            // The VAT rate caption is bound to AccrualVat, which matches the Accrual prefix of the
            // currency and amount columns.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderVatRateColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.AccrualVat), 80)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();

            // CreatedOn and CreatedBy step by 10 (1010, 1020) and not by 100, which keeps them
            // after VAT at 1000. This CreatedOn column has no date mask, unlike the one in the
            // batch transfer grid.
            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderCreatedOnColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.CreatedOn), 120)
                .DefaultPosition(1010)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingAccrualsGridBuilderCreatedByColumnCaption, Utilities.GetMemberName<OutstandingAccrualsListViewObject>(x => x.CreatedBy), 120)
                .DefaultPosition(1020)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected and nothing can be edited, so the grid shows accruals
            // for viewing and for use through its context menu.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The key for this grid's context menu. The sales grid uses
            // OutstandingSalesContextMenu, so each outstanding list names its own menu.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://OutstandingAccrualsContextMenu";
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
