/*
 * Builds the editable grid that shows stock record items, with one column for each property of
 * StockRecordItemViewObject, and sets the grid's behaviour flags. Both methods override hooks of
 * SequoiaEntityGridBuilderBase and work only through its GridViewAdapter. Each column is a fluent
 * chain that starts with AddColumn(caption, bound member name, width), adds a position plus either
 * an input mask, a lookup repository or a read-only flag, and ends with CreateColumn. Bound names
 * come from Utilities.GetMemberName with lambdas on StockRecordItemViewObject, so a renamed
 * property either fails to compile or moves its column with it. The injected container is kept
 * only to hand to the three lookup repository handlers.
 */
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders.Repository;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;

using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    /// <summary>
    /// The stock item grid builder.
    /// </summary>
    public class StockItemGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// The unity container.
        /// </summary>
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="StockItemGridBuilder"/> class. 
        /// </summary>
        /// <param name="unityContainer">
        /// The unity container.
        /// </param>
        public StockItemGridBuilder(IUnityContainer unityContainer)
        {
            // Stored so that ConfigureColumns can pass it to the owner, warehouse site and
            // commodity code lookup handlers.
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The configure columns.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Owner and warehouse site columns get no mask. A lookup repository handler supplies
            // their editor instead, and the handler is given the same bound member name as the
            // column.
            this.GridViewAdapter.AddColumn(Resources.OwnerColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.OwnerShortCode), 100)
                .DefaultPosition(10)
                .Repository(new StockPartyLookupRepositoryHandler(m_UnityContainer, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.OwnerShortCode)))
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.WarehouseSiteColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.WarehouseSiteShortCode), 100)
                .DefaultPosition(20)
                .Repository(new WarehouseSiteLookupRepositoryHandler(m_UnityContainer, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.WarehouseSiteShortCode)))
                .CreateColumn();

            // Regex masks limit what a cell editor accepts. For example, currency must be exactly
            // three capital letters, so "EUR" passes and "eur" or "EURO" fail.
            this.GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.CurrencyValue), 70)
                .DefaultPosition(30)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z]{3}$")
                .CreateColumn();

            // Both country columns need exactly two capital letters, so "GB" passes and "G" or
            // "gb" fail. Their width of 40 is the smallest of all the columns.
            this.GridViewAdapter.AddColumn(Resources.DispatchCountryColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.DispatchCountryValue), 40)
                .DefaultPosition(40)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z]{2}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.OriginCountryValue), 40)
                .DefaultPosition(50)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z]{2}$")
                .CreateColumn();

            // Preference code needs exactly three digits, and valuation method below needs a
            // single digit, so "0" passes and "10" fails.
            this.GridViewAdapter.AddColumn(Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.PreferenceCodeValue), 60)
                .DefaultPosition(60)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{3}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValuationMethodColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ValuationMethodCodeValue), 70)
                .DefaultPosition(70)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValuationAdjustmentColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ValuationAdjustmentCodeValue), 70)
                .DefaultPosition(80)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z]$")
                .CreateColumn();

            // Both the whole part and the decimal group are optional, so "12.5", "999.999" and
            // ".5" match and so does an empty cell, while "1000" or "1.2345" fail.
            this.GridViewAdapter.AddColumn(Resources.ValuationAdjustmentPercentageColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ValuationAdjustmentPercentage), 70)
                .DefaultPosition(90)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{0,3}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // VAT rate takes one to three capital letters or digits, for example "S" or "20". An
            // empty cell fails.
            this.GridViewAdapter.AddColumn(Resources.VatRateColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.VatRateValue), 70)
                .DefaultPosition(100)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9]{1,3}$")
                .CreateColumn();

            // Lot number, into-warehouse time and finalised time are read-only, so the user can
            // view these cells but not edit them.
            this.GridViewAdapter.AddColumn(Resources.StockLotNumberColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.StockLotNumber), 80)
                .DefaultPosition(110)
                .ReadOnly(true)
                .CreateColumn();

            // DateTimeClipMask gets the format string "g" in place of a regex. Both date columns
            // use it with width 120.
            this.GridViewAdapter.AddColumn(Resources.IntoWarehouseColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.IntoWarehouseDateTime), 120)
                .DefaultPosition(120)
                .Mask(CYRETIXMaskType.DateTimeClipMask, "g")
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.FinalisedColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.TimeFinalised), 120)
                .DefaultPosition(130)
                .Mask(CYRETIXMaskType.DateTimeClipMask, "g")
                .ReadOnly(true)
                .CreateColumn();

            // Quantities and masses allow up to 11 integer digits and up to 3 decimals.
            // "12345678901.123" passes, while ".5" fails because at least one digit must come
            // before the point.
            this.GridViewAdapter.AddColumn(Resources.QuantityIntoWarehouseColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.QuantityIntoWarehouse), 70)
                .DefaultPosition(140)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuantityRemainingColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.QuantityRemaining), 70)
                .DefaultPosition(150)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Money columns allow up to 10 integer digits and up to 2 decimals, so "19.99" passes
            // and "19.999" fails.
            this.GridViewAdapter.AddColumn(Resources.ValueIntoWarehouseColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ValueIntoWarehouse), 70)
                .DefaultPosition(160)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValueRemainingColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ValueRemaining), 70)
                .DefaultPosition(170)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Product code, SKU and the other reference columns accept capital letters, digits,
            // space, hyphen and dot. The {0,n} counts also let an empty cell pass.
            this.GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ProductCode), 120)
                .DefaultPosition(180)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,40}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.Sku), 120)
                .DefaultPosition(190)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,40}$")
                .CreateColumn();

            // Serial number, purchase order and invoice number are capped at 20 characters but get
            // the widest columns, 335.
            this.GridViewAdapter.AddColumn(Resources.SerialNumberColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.SerialNumber), 335)
                .DefaultPosition(200)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,20}$")
                .CreateColumn();

            // Description needs 1 to 280 characters. The set includes common punctuation plus
            // carriage return and line feed, so text over several lines is accepted, but an empty
            // description fails and lower-case letters fail.
            this.GridViewAdapter.AddColumn(Resources.DescriptionColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.GoodsDescription), 200)
                .DefaultPosition(210)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>\r\n]{1,280}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.PurchaseOrder), 335)
                .DefaultPosition(220)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,20}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.InvoiceNumberColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.InvoiceNumber), 335)
                .DefaultPosition(230)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,20}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.UnitPrice), 70)
                .DefaultPosition(240)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Commodity code uses a lookup repository handler that takes only the container and no
            // member name, unlike the owner and site handlers.
            this.GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.CommodityCode), 120)
                .DefaultPosition(250)
                .Repository(new CommodityCodeRepositoryHandler(m_UnityContainer))
                .CreateColumn();

            // The mask is set before DefaultPosition here, which is the reverse of the other
            // chains. Four capital letters or digits are needed, for example "A1B2".
            this.GridViewAdapter.AddColumn(Resources.CommodityAddCodeColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.CommodityAdditionalCode), 60)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9]{4}$")
                .DefaultPosition(260)
                .CreateColumn();

            // Customs procedure code is the only regex mask that also accepts lower-case letters.
            // It needs exactly seven characters.
            this.GridViewAdapter.AddColumn(Resources.CustomsProcedureCodeColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(270)
                .Mask(CYRETIXMaskType.Regex, "^[A-Za-z0-9]{7}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ItemGrossMass), 70)
                .DefaultPosition(280)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Positions 285 and 295 fall between the usual steps of ten, so each "remaining" mass
            // column sits straight after its total: gross 280, gross remaining 285, net 290, net
            // remaining 295.
            this.GridViewAdapter.AddColumn(Resources.GrossMassRemainingColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ItemGrossMassRemaining), 70)
                .DefaultPosition(285)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ItemNetMass), 70)
                .DefaultPosition(290)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NetMassRemainingColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ItemNetMassRemaining), 70)
                .DefaultPosition(295)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuotaColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.QuotaOrderNumber), 120)
                .DefaultPosition(300)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9]{1,6}$")
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(310)
                .Mask(CYRETIXMaskType.Regex, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Customer reference is the last column at position 320 and allows up to 50
            // characters, the longest of the reference masks.
            this.GridViewAdapter.AddColumn(Resources.CustomerReferenceColumnCaption, Utilities.GetMemberName<StockRecordItemViewObject>(x => x.CustomerReference), 200)
                .DefaultPosition(320)
                .Mask(CYRETIXMaskType.Regex, "^[A-Z0-9 \\-\\.]{0,50}$")
                .CreateColumn();
        }

        /// <summary>
        /// The configure grid settings.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // One row can be selected at a time, and the grid stays editable so the masked and
            // lookup editors above can be used.
            this.GridViewAdapter.AllowMultipleRowSelect = false;
            this.GridViewAdapter.ShowBorder = false;
            this.GridViewAdapter.ReadOnly = false;
            this.GridViewAdapter.AllowBestFitOptions = false;
            // Sorting is switched off, so rows stay in the order the grid's data gives them.
            this.GridViewAdapter.AllowSort = false;
            // Pressing the down arrow on the last row can add a new row, which is the way the user
            // appends items in this editable grid.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            // The context menu is named by a URI string rather than by an object reference.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://stockItemContextMenu";
            // Users may rearrange and resize columns and have those settings saved. The
            // DefaultPosition values set the column order only where no saved layout replaces it.
            this.GridViewAdapter.AllowColumnCustomisation = true;
            this.GridViewAdapter.AllowCustomisationSaving = true;
        }
    }
}
