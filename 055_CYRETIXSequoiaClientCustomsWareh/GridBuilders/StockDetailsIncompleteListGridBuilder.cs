/*
 * Configures a read-only grid of IncompleteStockItemViewObject rows. ConfigureColumns adds
 * thirteen columns through the GridViewAdapter inherited from SequoiaEntityGridBuilderBase, each
 * with a caption, a bound member taken from a lambda, an initial width and a default position.
 * ConfigureGridSettings then applies the same grid-wide switches as FindWarehouseStockGridBuilder,
 * including its context menu URI. Unlike that grid, no column here is protected from removal and
 * none has a footer summary.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;

using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    /// <summary>
    /// Grid builder for the incomplete stock list; only the two configuration hooks are overridden.
    /// </summary>
    public class StockDetailsIncompleteListGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Positions run from 10 to 130 in steps of ten and follow the call order. A column added
        /// between two existing ones needs a value in the gap, such as 25 between site and duty
        /// status.
        /// </summary>
        protected override void ConfigureColumns()
        {
            GridViewAdapter
                    .AddColumn(Resources.StockNumberColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.StockNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(10)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.SiteColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.Site), 100)
                        .DefaultVisible()
                        .DefaultPosition(20)
                        .CreateColumn();

            // Duty status starts narrower, at 80, and binds FormattedDutyStatus rather than a raw
            // status member.
            GridViewAdapter
                    .AddColumn(Resources.DutyStatusColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.FormattedDutyStatus), 80)
                        .DefaultVisible()
                        .DefaultPosition(30)
                        .CreateColumn();

            // The bound names differ from the find-stock view object: Authorisation here,
            // WarehouseAuthorisation there, and Site instead of WarehouseSite. Columns cannot be
            // copied between the two builders without changing the lambda.
            GridViewAdapter
                    .AddColumn(Resources.AuthorisationColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.Authorisation), 100)
                        .DefaultVisible()
                        .DefaultPosition(40)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.DepositorColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.Depositor), 100)
                        .DefaultVisible()
                        .DefaultPosition(50)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.PurchaseOrder), 100)
                        .DefaultVisible()
                        .DefaultPosition(60)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.InvoiceNumberColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.InvoiceNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(70)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.CustomerReferenceColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.CustomerReference), 100)
                        .DefaultVisible()
                        .DefaultPosition(80)
                        .CreateColumn();

            // IntoWarehouse uses the DateTime mask with the "g" format string, as do CreatedOn and
            // ModifiedOn below. In this file the mask is set before the position; both calls act
            // on the same column definition before CreateColumn.
            GridViewAdapter
                    .AddColumn(Resources.IntoWarehouseColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.IntoWarehouse), 100)
                        .DefaultVisible()
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultPosition(90)
                        .CreateColumn();

            // The four audit columns from position 100 onward start hidden via
            // DefaultVisible(false). That includes CreatedOn, which is visible by default in the
            // find-stock grid.
            GridViewAdapter
                    .AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.CreatedBy), 100)
                        .DefaultVisible(false)
                        .DefaultPosition(100)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.CreatedOnColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.CreatedOn), 100)
                        .DefaultVisible(false)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultPosition(110)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.ModifiedBy), 100)
                        .DefaultVisible(false)
                        .DefaultPosition(120)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<IncompleteStockItemViewObject>(x => x.ModifiedOn), 100)
                       .DefaultVisible(false)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .DefaultPosition(130)
                        .CreateColumn();
        }

        /// <summary>
        /// The switches match FindWarehouseStockGridBuilder: single-row selection, read-only cells,
        /// sorting and saved column customisation.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // This grid requests the same context menu URI as the find-warehouse-stock grid, so
            // changing the menu behind that URI affects both grids.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://findWarehouseStockContextMenu";
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
        }

    }
}
