/*
 * Sets up the read-only grid that lists outstanding sales, with columns bound to
 * OutstandingSalesListViewObject. ConfigureColumns adds twelve columns, each as one fluent chain
 * on the inherited GridViewAdapter that ends in CreateColumn. ConfigureGridSettings sets
 * single-row, read-only, sortable behaviour with saved column layouts and names the context menu.
 * The layout follows OutstandingAccrualsListGridBuilder, without a supplier column and with
 * Sale-prefixed currency, amount and VAT members.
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
    public class OutstandingSalesListGridBuilder : SequoiaEntityGridBuilderBase
    {
        #region Override Methods

        /// <summary>
        /// Configures the columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Mode and Type are given 120 here, where the accruals grid gives them 80. Each member
            // name comes from a lambda, so a rename on the view object is checked by the compiler.
            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderModeColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.Mode), 120)
                .DefaultPosition(100)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderTypeColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.Type), 120)
                .DefaultPosition(200)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderReferenceColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.Reference), 160)
                .DefaultPosition(300)
                .DefaultVisible(true)
                .CreateColumn();

            // With no supplier column, the charge code takes position 400, and the positions after
            // it sit 100 lower than in the accruals grid.
            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderChargeCodeColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.ChargeCodeDescription), 180)
                .DefaultPosition(400)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderMasterColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.Master), 120)
                .DefaultPosition(500)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderHouseColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.House), 120)
                .DefaultPosition(600)
                .DefaultVisible(true)
                .CreateColumn();

            // Split takes 650, between House at 600 and Currency at 700, so the ascending order
            // holds without renumbering the later columns.
            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderSplitColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.Split), 120)
                .DefaultPosition(650)
                .DefaultVisible(true)
                .CreateColumn();

            // These two calls are split over several lines in the same argument order as the
            // others: caption, member, number. They bind SaleCurrencyCode and SaleAmount.
            this.GridViewAdapter.AddColumn(
                Resources.OutstandingSalesGridBuilderCurrencyColumnCaption,
                Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.SaleCurrencyCode),
                80)
                .DefaultPosition(700)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(
                Resources.OutstandingSalesGridBuilderAmountColumnCaption,
                Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.SaleAmount),
                120)
                .DefaultPosition(800)
                .DefaultVisible(true)
                .CreateColumn();

            // The VAT rate caption binds SaleVat, and the column has no mask.
            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderVatRateColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.SaleVat), 80)
                .DefaultPosition(900)
                .DefaultVisible(true)
                .CreateColumn();

            // CreatedOn and CreatedBy keep the 100 step (1000, 1100), where the accruals grid uses
            // 1010 and 1020; neither column sets a date mask.
            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderCreatedOnColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.CreatedOn), 120)
                .DefaultPosition(1000)
                .DefaultVisible(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OutstandingSalesGridBuilderCreatedByColumnCaption, Utilities.GetMemberName<OutstandingSalesListViewObject>(x => x.CreatedBy), 120)
                .DefaultPosition(1100)
                .DefaultVisible(true)
                .CreateColumn();
        }

        /// <summary>
        /// Configures the grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected and cells cannot be edited, which matches the other
            // list grids.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The sales grid's own context menu key, separate from the accruals grid's
            // OutstandingAccrualsContextMenu.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://OutstandingSalesContextMenu";
            // Column customisation, sorting and saving the customised layout are enabled, while
            // grouping and best-fit options stay off.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
            this.GridViewAdapter.AllowGroupBy = false;
        }

        #endregion
    }
}
