/*
 * Builds a read-only grid of warehouse stock rows typed as FindWarehouseStockViewObject, including
 * quantity, value, customs coding, mass and audit fields. Both overrides work on the
 * GridViewAdapter inherited from SequoiaEntityGridBuilderBase. ConfigureColumns registers each
 * column through one fluent chain: caption, bound member, initial width, visibility, position, an
 * optional date mask or footer summary, then CreateColumn. ConfigureGridSettings sets the
 * grid-wide switches: single-row selection, no editing, sorting, and saved column customisation.
 * Column order comes from the DefaultPosition values, which here happen to rise in the same order
 * as the calls.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    /// <summary>
    /// Grid builder for the find-warehouse-stock results; only the two configuration hooks are
    /// overridden, so all other grid behaviour comes from the base class.
    /// </summary>
    public class FindWarehouseStockGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each column binds a field name obtained from a lambda over FindWarehouseStockViewObject
        /// rather than a string literal, so renaming or removing that property makes this method
        /// fail to compile instead of leaving a column bound to a missing member. Most columns
        /// start at width 100; the exceptions are noted where they occur.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Lot number, site, product code and duty status are the only columns marked
            // PreventColumnRemoval(true); every other column here may be removed by the user.
            GridViewAdapter
                    .AddColumn(Resources.StockLotNumberColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.StockLotNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(10)
                        .PreventColumnRemoval(true)
                        .CreateColumn();

            // Positions mostly step by ten, with 15, 65 and 135 placed between neighbours. A new
            // column can therefore be inserted between two existing ones by choosing an unused
            // value in between, without renumbering. Stock number at 15 is wider (120) than its
            // neighbours and, unlike them, may be removed.
            GridViewAdapter
                    .AddColumn(Resources.StockNumberColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.StockNumber), 120)
                        .DefaultVisible()
                        .DefaultPosition(15)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.WarehouseSiteColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.WarehouseSite), 100)
                        .DefaultVisible()
                        .DefaultPosition(20)
                        .PreventColumnRemoval(true)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ProductCode), 100)
                        .DefaultVisible()
                        .DefaultPosition(30)
                        .PreventColumnRemoval(true)
                        .CreateColumn();

            // This column binds FormattedDutyStatus rather than a member named DutyStatus, so
            // sorting and grouping act on whatever that property returns.
            GridViewAdapter
                    .AddColumn(Resources.DutyStatusColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.FormattedDutyStatus), 100)
                        .DefaultVisible()
                        .DefaultPosition(40)
                        .PreventColumnRemoval(true)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.AuthorisationColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.WarehouseAuthorisation), 100)
                        .DefaultVisible()
                        .DefaultPosition(50)
                        .CreateColumn();

            // The date columns use CYRETIXMaskType.DateTime with the "g" format string; CreatedOn
            // and ModifiedOn use the same pair, so all three date columns display alike.
            GridViewAdapter
                    .AddColumn(Resources.IntoWarehouseColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.IntoWarehouseDateTime), 100)
                        .DefaultVisible()
                        .DefaultPosition(60)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.JobReferenceColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.JobReference), 100)
                        .DefaultVisible()
                        .DefaultPosition(65)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.DepositorColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.Depositor), 100)
                        .DefaultVisible()
                        .DefaultPosition(70)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.OwnerColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.Owner), 100)
                        .DefaultVisible()
                        .DefaultPosition(80)
                        .CreateColumn();

            // This is one of the two columns with a footer summary. The Sum of QuantityRemaining
            // is formatted with "{0:N3}": three decimals with group separators, so rows of 2.5 and
            // 1000 show "1,002.500" in an English culture.
            GridViewAdapter
                    .AddColumn(Resources.QuanityInStockColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.QuantityRemaining), 100)
                        .DefaultVisible()
                        .DefaultPosition(90)
                        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                        .CreateColumn();

            // Description has the widest initial width, 200, twice the 100 most columns start
            // with.
            GridViewAdapter
                    .AddColumn(Resources.DescriptionColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.GoodsDescription), 200)
                        .DefaultVisible()
                        .DefaultPosition(100)
                        .CreateColumn();

            // Currency is narrower (60) than any other column.
            GridViewAdapter
                    .AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.Currency), 60)
                        .DefaultVisible()
                        .DefaultPosition(110)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.UnitPriceColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.UnitPrice), 100)
                        .DefaultVisible()
                        .DefaultPosition(120)
                        .CreateColumn();

            // ValueRemaining has no footer summary; only the quantity column and the GBP value
            // column at 135 are totalled.
            GridViewAdapter
                    .AddColumn(Resources.ValueInStockColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ValueRemaining), 100)
                        .DefaultVisible()
                        .DefaultPosition(130)
                        .CreateColumn();

            // This GBP value column carries the same Sum summary and "{0:N3}" format as the
            // quantity column, e.g. 10.1 and 20.25 total "30.350".
            GridViewAdapter
                    .AddColumn(Resources.ValueInStockGbpCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ValueRemainingInGbp), 120)
                        .DefaultVisible()
                        .DefaultPosition(135)
                        .Summary(DevExpress.Data.SummaryItemType.Sum, "{0:N3}")
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.CommodityCode), 100)
                        .DefaultVisible()
                        .DefaultPosition(140)
                        .CreateColumn();

            // The additional code, origin country and preference columns start narrower, at 80.
            GridViewAdapter
                    .AddColumn(Resources.CommodityAddCodeColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.CommodityAdditionalCode), 80)
                        .DefaultVisible()
                        .DefaultPosition(150)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.OriginCountryColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.OriginCountry), 80)
                        .DefaultVisible()
                        .DefaultPosition(160)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.Preference), 80)
                        .DefaultVisible()
                        .DefaultPosition(170)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ItemGrossMass), 100)
                        .DefaultVisible()
                        .DefaultPosition(180)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ItemNetMass), 100)
                        .DefaultVisible()
                        .DefaultPosition(190)
                        .CreateColumn();

            // CreatedOn at position 200 is visible by default, while the other audit fields at
            // 270–290 start hidden.
            GridViewAdapter
                    .AddColumn(Resources.CreationColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.CreatedOn), 100)
                        .DefaultVisible()
                        .DefaultPosition(200)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.Sku), 100)
                        .DefaultVisible()
                        .DefaultPosition(210)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.SerialNumberColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.SerialNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(220)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.PurchaseOrder), 100)
                        .DefaultVisible()
                        .DefaultPosition(230)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.InvoiceNumberColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.InvoiceNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(240)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.QuotaColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.QuotaOrderNumber), 100)
                        .DefaultVisible()
                        .DefaultPosition(250)
                        .CreateColumn();

            GridViewAdapter
                    .AddColumn(Resources.CustomerReferenceColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.CustomerReference), 100)
                        .DefaultVisible()
                        .DefaultPosition(260)
                        .CreateColumn();
            // CreatedBy, ModifiedBy and ModifiedOn pass false to DefaultVisible, so they start
            // hidden. Every earlier column calls DefaultVisible() with no argument.
            GridViewAdapter
                    .AddColumn(Resources.CreatedByColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.CreatedBy), 100)
                        .DefaultVisible(false)
                        .DefaultPosition(270)
                        .CreateColumn();
            GridViewAdapter
                    .AddColumn(Resources.ModifiedByColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ModifiedBy), 100)
                        .DefaultVisible(false)
                        .DefaultPosition(280)
                        .CreateColumn();
            GridViewAdapter
                    .AddColumn(Resources.ModifiedOnColumnCaption, Utilities.GetMemberName<FindWarehouseStockViewObject>(x => x.ModifiedOn), 100)
                        .DefaultVisible(false)
                        .DefaultPosition(290)
                        .Mask(CYRETIXMaskType.DateTime, "g")
                        .CreateColumn();
        }

        /// <summary>
        /// One row selected at a time, no cell editing and no best-fit options. Users may still
        /// sort, rearrange or remove the unprotected columns, and have those customisations saved.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = true;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is requested by this URI. StockDetailsIncompleteListGridBuilder
            // sets the same value.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://findWarehouseStockContextMenu";
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowSort = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
        }

    }
}
