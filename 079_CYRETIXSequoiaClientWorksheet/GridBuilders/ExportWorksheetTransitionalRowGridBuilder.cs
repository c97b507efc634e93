/*
 * Builds the grid that lists transitional rows on the export worksheet by overriding two
 * configuration hooks of SequoiaEntityGridBuilderBase. ConfigureColumns declares every column in
 * turn through the GridViewAdapter fluent chain (AddColumn, then modifiers, then CreateColumn),
 * binding most of them to TransitionalRow properties. ConfigureGridSettings then sets grid-wide
 * switches such as multi-row selection, editability and sorting. The two hooks share nothing but
 * the inherited GridViewAdapter. Per-column settings work together with those grid-wide switches:
 * the grid is left editable overall, while most columns are marked read-only individually.
 */
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using Common = CYRETIX.Common;
using Commons = CYRETIX.Sequoia.Common;
using DataContracts = CYRETIX.Sequoia.Client.Data.Contracts;
using Entities = CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using Common = CYRETIX.Common;
    /// <summary>
    /// Grid builder for TransitionalRow data, adding only column and grid configuration to the
    /// behaviour inherited from SequoiaEntityGridBuilderBase.
    /// </summary>
    public class ExportWorksheetTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
    {

        /// <summary>
        /// Every column follows the same pattern. AddColumn takes a resource caption, a field name
        /// and a third numeric argument; optional modifiers follow, and CreateColumn closes the
        /// chain. Field names come from GetMemberName over a lambda, so renaming a TransitionalRow
        /// property breaks compilation here rather than leaving a stale string. DefaultPosition
        /// values rise in the order the columns are declared, with gaps between them. A new column
        /// can therefore take an unused value between its neighbours, for example 1010 between 1000
        /// and 1020, without renumbering the others.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Selection Column
            this.GridViewAdapter
                .AddColumn(Resources.UseColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.UseRow), 60)
                .DefaultPosition(100)
                .LockColumn(FixedPosition.Left)
                .AllowSort(false)
                .CreateColumn();

            // The only column here whose field name is a plain string rather than a
            // TransitionalRow member. Its content comes from
            // LinkedToDeclarationIconGridDataConverter as an unbound image, so it has an empty
            // caption and filtering is turned off. Position 180 places it between the selection
            // column at 100 and KeepSeparate at 200.
            this.GridViewAdapter
                .AddColumn(string.Empty, "UnboundDeclarationLinkColumn", 20)
                .DefaultPosition(180)
                .LockColumn(FixedPosition.Left)
                .UnboundImageConverter(new LinkedToDeclarationIconGridDataConverter())
                .AllowFilter(false)
                .CreateColumn();


            // Like UseRow, this column has no ReadOnly(true) and has sorting turned off. Both stay
            // editable while the grid-wide ReadOnly is false. They are two of the six columns
            // locked to the left, at positions 100 to 450.
            this.GridViewAdapter
                .AddColumn(Resources.TransitionalRowKeepSeparateColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.KeepSeparate), 100)
                .DefaultPosition(200)
                .LockColumn(FixedPosition.Left)
                .AllowSort(false)
                .CreateColumn();

            // Line, Item and WorksheetReference are the read-only members of the left-locked
            // block. Unlike the first three columns they keep sorting enabled, so they can be used
            // to order the list. Anything from position 500 onward is not locked and scrolls
            // horizontally.
            this.GridViewAdapter
                .AddColumn(Resources.LineColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.LineNumber), 60)
                .DefaultPosition(300)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ItemColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ItemNumber), 60)
                .DefaultPosition(400)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            // WorksheetReference sits at 450, halfway between Item at 400 and OrderNumber at 500.
            // It is the last left-locked column, so a new locked column should stay below 500 to
            // keep the frozen block contiguous.
            this.GridViewAdapter
                .AddColumn(Resources.WorksheetReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.WorksheetReference), 100)
                .DefaultPosition(450)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            // From here on columns are not locked. Read-only columns show values taken from the
            // source data, and the few without ReadOnly(true) are the editable quantities further
            // right.
            this.GridViewAdapter
                .AddColumn(Resources.OrderNumberColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.OrderNumber), 100)
                .DefaultPosition(500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ProductCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ProductCode), 120)
                .DefaultPosition(600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.SkuColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.Sku), 120)
                .DefaultPosition(700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DestinationCountryColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DestinationCountry), 40)
                .DefaultPosition(800)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DispatchCountryColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DispatchCountry), 40)
                .DefaultPosition(900)
                .ReadOnly(true)
                .CreateColumn();

            // GoodsDescription at 1000 is followed by SerialNumber, PurchaseOrder and
            // InvoiceNumber at 1020, 1050 and 1070. These fit inside the 1000 to 1100 gap instead
            // of taking their own hundreds.
            this.GridViewAdapter
                .AddColumn(Resources.GoodsDescriptionColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.GoodsDescription), 200)
                .DefaultPosition(1000)
                .ReadOnly(true)
                .CreateColumn(); 

            // SerialNumber, PurchaseOrder and InvoiceNumber share the largest third argument used
            // in this method, 335. The AI statement texts and previous-document references use
            // 325.
            this.GridViewAdapter
                .AddColumn(Resources.SerialNumberColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.SerialNumber), 335)
                .DefaultPosition(1020)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PurchaseOrderColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PurchaseOrder), 335)
                .DefaultPosition(1050)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.InvoiceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.InvoiceNumber), 335)
                .DefaultPosition(1070)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.CommodityCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.CommodityCode), 120)
                .DefaultPosition(1100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.CommodityAdditionalCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(1150)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.OriginCountryColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.OriginCountry), 40)
                .DefaultPosition(1200)
                .ReadOnly(true)
                .CreateColumn();

            // ItemGrossMass has no ReadOnly(true). With the grid-wide ReadOnly set to false, it is
            // one of the editable value columns. CustomsProcedureCode at 1400 sits between it and
            // ItemNetMass, and stays read-only.
            this.GridViewAdapter
                .AddColumn(Resources.GrossMassColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ItemGrossMass), 120)
                .DefaultPosition(1300)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.CpcColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1400)
                .ReadOnly(true)
                .CreateColumn();

            // ItemNetMass, Quantity, UnitPrice, ItemThirdQuantity and ItemStatisticalValue at 1500
            // to 2000 all omit ReadOnly(true). Together with ItemGrossMass they are the editable
            // numeric fields. Currency at 1700 is the one read-only column among them.
            this.GridViewAdapter
                .AddColumn(Resources.NetMassColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ItemNetMass), 120)
                .DefaultPosition(1500)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.QuantityColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.Quantity), 70)
                .DefaultPosition(1600)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.CurrencyColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.Currency), 70)
                .DefaultPosition(1700)
                .ReadOnly(true)
                .CreateColumn();

            // UnitPrice is editable while Currency, just before it at 1700, is read-only. The
            // price value can be changed in the grid but its currency cannot.
            this.GridViewAdapter
                .AddColumn(Resources.UnitPriceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.UnitPrice), 70)
                .DefaultPosition(1800)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ThirdQuantityColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1900)
                .CreateColumn();

            // ItemStatisticalValue at 2000 is the last editable column. Every column after it,
            // through 7300, is marked read-only.
            this.GridViewAdapter
                .AddColumn(Resources.StatValColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(2000)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DangerousGoodsColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.UnDangerousGoodsCode), 80)
                .DefaultPosition(2100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.NumberOfPackagesColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(2200)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PackageKindColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PackageKind), 70)
                .DefaultPosition(2300)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.MarksAndNumbersColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(2400)
                .ReadOnly(true)
                .CreateColumn();

            // The first document group uses DocumentCode, DocumentReference and DocumentStatus at
            // 2500 to 2700. Groups 2 to 5 repeat the same three fields at 6200 to 7300. Positions
            // then jump from 2700 to 3100, leaving room before the consignor block.
            this.GridViewAdapter
                .AddColumn(Resources.DocumentCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode), 70)
                .DefaultPosition(2500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference), 120)
                .DefaultPosition(2600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus), 70)
                .DefaultPosition(2700)
                .ReadOnly(true)
                .CreateColumn();

            // Consignor fields run from 3100 to 3600 and consignee fields from 3700 to 4200, in
            // the same order: ID, name, street, city, post code, country. A field added to one
            // party should usually be mirrored in the other.
            this.GridViewAdapter
                .AddColumn(Resources.ConsignorIDColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorTid), 120)
                .DefaultPosition(3100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsignorNameColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorName), 120)
                .DefaultPosition(3200)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsignorStreetColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3300)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsignorCityColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorCity), 120)
                .DefaultPosition(3400)
                .ReadOnly(true)
                .CreateColumn();

            // The same PostCodeColumnCaption resource is used for both consignor and consignee
            // post codes. The two headers read alike, and only their position, 3500 against 4100,
            // tells them apart.
            this.GridViewAdapter
                .AddColumn(Resources.PostCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(3500)
                .ReadOnly(true)
                .CreateColumn();

            // CountryCodeColumnCaption is shared with ConsigneeCountry at 4200, as the post-code
            // caption is. Caption text alone does not identify which party a country column
            // belongs to.
            this.GridViewAdapter
                .AddColumn(Resources.CountryCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorCountry), 40)
                .DefaultPosition(3600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsigneeIdColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeTid), 120)
                .DefaultPosition(3700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsigneeNameColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeName), 120)
                .DefaultPosition(3800)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsigneeStreetColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(3900)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.ConsigneeCityColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4000)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PostCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.CountryCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4200)
                .ReadOnly(true)
                .CreateColumn();

            // Five AI statement code and text pairs run from 4300 to 5200, one pair per 200 of
            // position. Each pair has its own numbered caption resource and property,
            // AiStatementCode through AiStatementCode5.
            this.GridViewAdapter
                .AddColumn(Resources.AiStatementCodeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode), 50)
                .DefaultPosition(4300)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementTextColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText), 325)
                .DefaultPosition(4400)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementCodeColumnCaption2, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode2), 50)
                .DefaultPosition(4500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementTextColumnCaption2, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText2), 325)
                .DefaultPosition(4600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementCodeColumnCaption3, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode3), 50)
                .DefaultPosition(4700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementTextColumnCaption3, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText3), 325)
                .DefaultPosition(4800)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementCodeColumnCaption4, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode4), 50)
                .DefaultPosition(4900)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementTextColumnCaption4, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText4), 325)
                .DefaultPosition(5000)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementCodeColumnCaption5, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode5), 50)
                .DefaultPosition(5100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.AiStatementTextColumnCaption5, Common.Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText5), 325)
                .DefaultPosition(5200)
                .ReadOnly(true)
                .CreateColumn();

            // Three previous-document groups, each with class, type and reference, run from 5300
            // to 6100 in steps of 100. A fourth group would start after 6100 but would collide
            // with DocumentCode2 at 6200 unless intermediate values are used.
            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument1ClassColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Class), 100)
                .DefaultPosition(5300)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument1TypeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Type), 100)
                .DefaultPosition(5400)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument1ReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Reference), 325)
                .DefaultPosition(5500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument2ClassColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Class), 100)
                .DefaultPosition(5600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument2TypeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Type), 100)
                .DefaultPosition(5700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument2ReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Reference), 325)
                .DefaultPosition(5800)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument3ClassColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Class), 100)
                .DefaultPosition(5900)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument3TypeColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Type), 100)
                .DefaultPosition(6000)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.PreviousDocument3ReferenceColumnCaption, Common.Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Reference), 325)
                .DefaultPosition(6100)
                .ReadOnly(true)
                .CreateColumn();

            // Document groups 2 to 5 each take three consecutive hundreds for code, reference and
            // status. Group n starts at 6200 + 300 × (n − 2); for example group 4 starts at 6800.
            this.GridViewAdapter
                .AddColumn(Resources.DocumentCodeColumnCaption2, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode2), 70)
                .DefaultPosition(6200)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption2, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference2), 120)
                .DefaultPosition(6300)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption2, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus2), 70)
                .DefaultPosition(6400)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentCodeColumnCaption3, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode3), 70)
                .DefaultPosition(6500)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption3, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference3), 120)
                .DefaultPosition(6600)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption3, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus3), 70)
                .DefaultPosition(6700)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentCodeColumnCaption4, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode4), 70)
                .DefaultPosition(6800)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption4, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference4), 120)
                .DefaultPosition(6900)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption4, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus4), 70)
                .DefaultPosition(7000)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentCodeColumnCaption5, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode5), 70)
                .DefaultPosition(7100)
                .ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter
                .AddColumn(Resources.DocumentReferenceColumnCaption5, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference5), 120)
                .DefaultPosition(7200)
                .ReadOnly(true)
                .CreateColumn();

            // DocumentStatus5 at 7300 has the highest position and is the last column declared.
            this.GridViewAdapter
                .AddColumn(Resources.DocumentStatusColumnCaption5, Common.Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus5), 70)
                .DefaultPosition(7300)
                .ReadOnly(true)
                .CreateColumn();
        }

        /// <summary>
        /// Grid-wide switches that apply on top of the per-column settings made in
        /// ConfigureColumns.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Several transitional rows can be selected at once, rather than a single row.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
            this.GridViewAdapter.ShowBorder = false;
            // The grid itself must not be read-only. Otherwise the columns left without
            // ReadOnly(true) in ConfigureColumns, such as UseRow, KeepSeparate and the mass,
            // quantity and value fields, could not be edited. Per-column ReadOnly(true) keeps
            // every other column locked.
            this.GridViewAdapter.ReadOnly = false;
            // Best-fit options are turned off, so the third AddColumn argument given for each
            // column is not offered for automatic adjustment.
            this.GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is chosen by this URI string rather than by a menu object. The same
            // worksheetListContextMenu identifier is resolved by whatever consumes ContextMenuUri.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Pressing the down arrow on the last row may add a new row.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            // Sorting is allowed for the grid as a whole. The UseRow and KeepSeparate columns
            // switch it off individually with AllowSort(false).
            this.GridViewAdapter.AllowSort = true;
        }
    }
}
