/*
 * Sets up the column layout and behaviour of a data grid that lists TransitionalRow objects, the
 * rows of an import worksheet. ConfigureColumns registers each column through the fluent builder
 * on GridViewAdapter. Each chain starts with AddColumn (caption, bound field name, width in
 * pixels), adds options such as position, locking, read-only and sorting, and ends with
 * CreateColumn. ConfigureGridSettings then sets options that apply to the whole grid. Both methods
 * override hooks of SequoiaEntityGridBuilderBase and share only the inherited GridViewAdapter.
 * Almost every column is bound by a property name that Utilities.GetMemberName reads from a
 * lambda, so renaming a TransitionalRow property updates its binding instead of leaving a stale
 * string.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    /// <summary>
    /// Grid builder for transitional import rows; all of its state lives in the inherited
    /// GridViewAdapter, and this class only fills in the column and grid configuration hooks.
    /// </summary>
    public class ImportWorksheetTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Empty constructor; all setup happens in the overridden configuration methods, so
        /// construction adds nothing beyond what the base class does.
        /// </summary>
        public ImportWorksheetTransitionalRowGridBuilder()
        {
        }

        /// <summary>
        /// Columns are listed in source order, but the value passed to DefaultPosition decides
        /// where each one appears by default, so a new column can be slotted between two others by
        /// choosing a number between theirs. The numbers mostly step by 100, which leaves gaps for
        /// insertions like 180, 450, 820 and 2950.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // Checkbox-style selection column bound to UseRow, the first column at position 100
            // and pinned to the left edge. It is not marked read-only, so the user can toggle it.
            // Sorting is turned off for this column even though the grid allows sorting overall.
            this.GridViewAdapter.AddColumn(Resources.UseColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.UseRow), 60)
                .DefaultPosition(100).LockColumn(FixedPosition.Left)
                .AllowSort(false)
                .CreateColumn();

            // Unbound column: "UnboundDeclarationLinkColumn" is a plain string and not a
            // TransitionalRow member, so the grid holds no data for it. Its cell image comes from
            // LinkedToDeclarationIconGridDataConverter. The caption is empty and the width is only
            // 20, so the column shows just an icon. Filtering is switched off because there is no
            // bound value to filter on. Position 180 places it between the Use column (100) and
            // Keep Separate (200).
            this.GridViewAdapter.AddColumn(string.Empty, "UnboundDeclarationLinkColumn", 20)
                .DefaultPosition(180).LockColumn(FixedPosition.Left).UnboundImageConverter(new LinkedToDeclarationIconGridDataConverter())
                .AllowFilter(false)
                .CreateColumn();

            // Bound to KeepSeparate, pinned left and not read-only, so it is the second
            // user-editable flag beside UseRow. Like UseRow, it opts out of sorting.
            this.GridViewAdapter.AddColumn(Resources.TransitionalRowKeepSeparateColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.KeepSeparate), 100)
                .DefaultPosition(200).LockColumn(FixedPosition.Left)
                .AllowSort(false)
                .CreateColumn();

            // Line and item numbers are pinned left and read-only, so they stay visible while the
            // user scrolls right through the many data columns.
            this.GridViewAdapter.AddColumn(Resources.LineColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.LineNumber), 60)
                .DefaultPosition(300).ReadOnly(true).LockColumn(FixedPosition.Left)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ItemColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ItemNumber), 60)
                .DefaultPosition(400).ReadOnly(true).LockColumn(FixedPosition.Left)
                .CreateColumn();

            // Worksheet reference is the last of the six left-locked columns (positions 100 to
            // 450). Every column from position 500 onward scrolls horizontally.
            this.GridViewAdapter.AddColumn(Resources.WorksheetReferenceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.WorksheetReference), 100)
                .DefaultPosition(450).ReadOnly(true).LockColumn(FixedPosition.Left)
                .CreateColumn();

            // First scrolling column. From here on, each column except the weight, quantity and
            // value ones is read-only.
            this.GridViewAdapter.AddColumn(Resources.OrderNumberColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.OrderNumber), 100)
               .DefaultPosition(500).ReadOnly(true)
               .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ProductCode), 120)
                .DefaultPosition(600).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.Sku), 120)
                .DefaultPosition(700).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.GoodsDescription), 200)
                .DefaultPosition(800).ReadOnly(true)
                .CreateColumn();

            // Serial number, purchase order and invoice take positions 820, 850 and 870, inside
            // the gap between goods description (800) and commodity code (900). They are wide
            // (335) for long text values.
            this.GridViewAdapter.AddColumn(Resources.SerialNumberColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.SerialNumber), 335)
                .DefaultPosition(820).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PurchaseOrder), 335)
                .DefaultPosition(850).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.InvoiceNumber), 335)
                .DefaultPosition(870).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.CommodityCode), 120)
                .DefaultPosition(900).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CommodityAdditionalCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(950).ReadOnly(true)
                .CreateColumn();

            // Origin country is only 40 wide, the same width used for the consignor and consignee
            // country code columns later on.
            this.GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.OriginCountry), 40)
                .DefaultPosition(1000).ReadOnly(true)
                .CreateColumn();

            // Gross mass has no ReadOnly(true), so it is one of the few data columns the user can
            // change in the grid. Net mass, quantity, unit price, total value, third quantity and
            // statistical value are left writable in the same way.
            this.GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ItemGrossMass), 120)
                .DefaultPosition(1100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreferenceCode), 60)
                .DefaultPosition(1200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CpcColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1300).ReadOnly(true)
                .CreateColumn();

            // Net mass sits at 1400, after preference code and CPC, not next to gross mass at
            // 1100. The positions only follow source order by being in ascending sequence.
            this.GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ItemNetMass), 120)
                .DefaultPosition(1400)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.QuotaNumberColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.QuotaOrderNumber), 120)
                .DefaultPosition(1500).ReadOnly(true)
                .CreateColumn();

            // Quantity is writable, while currency next to it (1700) is read-only.
            this.GridViewAdapter.AddColumn(Resources.QuantityColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.Quantity), 70)
                .DefaultPosition(1600)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.Currency), 70)
                .DefaultPosition(1700).ReadOnly(true)
                .CreateColumn();

            // Unit price (1800) and total value (1900) are both writable, and neither is derived
            // from the other in this grid configuration.
            this.GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.UnitPrice), 70)
                .DefaultPosition(1800)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.TotalValueColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.TotalValue), 70)
                .DefaultPosition(1900)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValuationMethodColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ValuationMethodCode), 70)
                .DefaultPosition(2000).ReadOnly(true)
                .CreateColumn();

            // Third quantity is writable and sits between the two read-only valuation columns,
            // method code (2000) and adjustment code (2200).
            this.GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(2100)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValuationAdjustmentColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ValuationAdjustmentCode), 70)
                .DefaultPosition(2200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ValuationPercentageColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ValuationAdjustmentPercentage), 70)
                .DefaultPosition(2300).ReadOnly(true)
                .CreateColumn();

            // Statistical value is the last writable column. Every column after position 2400 is
            // read-only.
            this.GridViewAdapter.AddColumn(Resources.StatValColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(2400)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DutyTypeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DutyType), 70)
                .DefaultPosition(2500).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DutyRateColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DutyRate), 70)
                .DefaultPosition(2600).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.VatRateColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.VatRate), 70)
                .DefaultPosition(2700).ReadOnly(true)
                .CreateColumn();

            // Caption comes from DutyRateOverrideCodeCaption, but the column is bound to
            // TaxRateOverrideCode, so a search for the binding must use the member name, not the
            // caption.
            this.GridViewAdapter.AddColumn(Resources.DutyRateOverrideCodeCaption, Utilities.GetMemberName<TransitionalRow>(x => x.TaxRateOverrideCode), 70)
                .DefaultPosition(2800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DutyAmountCaption, Utilities.GetMemberName<TransitionalRow>(x => x.TaxAmount), 120)
                .DefaultPosition(2900).ReadOnly(true)
                .CreateColumn();

            // VAT override code and VAT amount use positions 2950 and 2975, which squeezes them
            // between the tax amount (2900) and number of packages (3000).
            this.GridViewAdapter.AddColumn(Resources.VatRateOverrideCodeCaption, Utilities.GetMemberName<TransitionalRow>(x => x.VatRateOverrideCode), 70)
                .DefaultPosition(2950).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.VatAmountCaption, Utilities.GetMemberName<TransitionalRow>(x => x.VatAmount), 120)
                .DefaultPosition(2975).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.NumberOfPackagesColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(3000).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PackageKindColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PackageKind), 70)
                .DefaultPosition(3100).ReadOnly(true)
                .CreateColumn();

            // Marks and numbers gets 150 pixels, wider than the other package columns (70).
            this.GridViewAdapter.AddColumn(Resources.MarksAndNumbersColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(3200).ReadOnly(true)
                .CreateColumn();

            // First document code/reference/status triple (3300 to 3500). Four more triples with
            // the same widths appear later at 6800 to 7900, using the caption resources suffixed 2
            // to 5.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode), 70)
                .DefaultPosition(3300).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference), 120)
                .DefaultPosition(3400).ReadOnly(true)
                .CreateColumn();
            
            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus), 70)
                .DefaultPosition(3500).ReadOnly(true)
                .CreateColumn();
            
            // Consignor block, positions 3600 to 4100: ID, name, street, city, post code, country.
            this.GridViewAdapter.AddColumn(Resources.ConsignorIDColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorTid), 120)
                .DefaultPosition(3600).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorName), 120)
                .DefaultPosition(3700).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorStreetColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsignorCityColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorCity), 120)
                .DefaultPosition(3900).ReadOnly(true)
                .CreateColumn();

            // PostCodeColumnCaption is used for both the consignor and the consignee post code, so
            // the two headers read the same and only their position (4000 versus 4600) tells them
            // apart.
            this.GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(4000).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsignorCountry), 40)
                .DefaultPosition(4100).ReadOnly(true)
                .CreateColumn();

            // Consignee block, positions 4200 to 4700, mirrors the consignor block field for
            // field, with the same widths.
            this.GridViewAdapter.AddColumn(Resources.ConsigneeIdColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeTid), 120)
                .DefaultPosition(4200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeName), 120)
                .DefaultPosition(4300).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeStreetColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(4400).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.ConsigneeCityColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4500).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4600).ReadOnly(true)
                .CreateColumn();

            // CountryCodeColumnCaption is shared with the consignor country at 4100, just as the
            // post code caption is.
            this.GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4700).ReadOnly(true)
                .CreateColumn();
            
            // Five code/text pairs follow at positions 4800 to 5700, each a narrow code column
            // (50) followed by a wide text column (325), with caption resources and members
            // suffixed 2 to 5 for the later pairs.
            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode), 50)
                .DefaultPosition(4800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText), 325)
                .DefaultPosition(4900).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode2), 50)
                .DefaultPosition(5000).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText2), 325)
                .DefaultPosition(5100).ReadOnly(true)
                .CreateColumn();

            // Third code/text pair, positions 5200 and 5300.
            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode3), 50)
                .DefaultPosition(5200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText3), 325)
                .DefaultPosition(5300).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode4), 50)
                .DefaultPosition(5400).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText4), 325)
                .DefaultPosition(5500).ReadOnly(true)
                .CreateColumn();

            // Fifth and last pair, positions 5600 and 5700.
            this.GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode5), 50)
                .DefaultPosition(5600).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText5), 325)
                .DefaultPosition(5700).ReadOnly(true)
                .CreateColumn();

            // Three previous-document groups follow at 5800 to 6600, each made of class (100),
            // type (100) and a wide reference (325).
            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1ClassColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Class), 100)
                .DefaultPosition(5800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1TypeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Type), 100)
                .DefaultPosition(5900).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument1ReferenceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Reference), 325)
                .DefaultPosition(6000).ReadOnly(true)
                .CreateColumn();

            // Second previous-document group, positions 6100 to 6300.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2ClassColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Class), 100)
                .DefaultPosition(6100).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2TypeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Type), 100)
                .DefaultPosition(6200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument2ReferenceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Reference), 325)
                .DefaultPosition(6300).ReadOnly(true)
                .CreateColumn();

            // Third previous-document group ends at 6600. Position 6700 is left unused before the
            // next group starts at 6800.
            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3ClassColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Class), 100)
                .DefaultPosition(6400).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3TypeColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Type), 100)
                .DefaultPosition(6500).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.PreviousDocument3ReferenceColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Reference), 325)
                .DefaultPosition(6600).ReadOnly(true)
                .CreateColumn();

            // Document triples 2 to 5 continue the pattern of the first triple at 3300 to 3500:
            // code 70, reference 120, status 70, each group 300 apart.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption2, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode2), 70)
                .DefaultPosition(6800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption2, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference2), 120)
                .DefaultPosition(6900).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption2, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus2), 70)
                .DefaultPosition(7000).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption3, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode3), 70)
                .DefaultPosition(7100).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption3, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference3), 120)
                .DefaultPosition(7200).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption3, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus3), 70)
                .DefaultPosition(7300).ReadOnly(true)
                .CreateColumn();

            // Fourth document triple, positions 7400 to 7600.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption4, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode4), 70)
                .DefaultPosition(7400).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption4, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference4), 120)
                .DefaultPosition(7500).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption4, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus4), 70)
                .DefaultPosition(7600).ReadOnly(true)
                .CreateColumn();

            // Fifth document triple, positions 7700 to 7900.
            this.GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption5, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode5), 70)
                .DefaultPosition(7700).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption5, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference5), 120)
                .DefaultPosition(7800).ReadOnly(true)
                .CreateColumn();

            this.GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption5, Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus5), 70)
                .DefaultPosition(7900).ReadOnly(true)
                .CreateColumn();

            // Duty and VAT methods of payment are the last two columns (8000 and 8100), so any new
            // column placed after them needs a position above 8100.
            this.GridViewAdapter.AddColumn(Resources.DutyMethodOfPaymentColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.DutyMethodOfPayment), 80)
                .DefaultPosition(8000).ReadOnly(true)
                .CreateColumn();

            // Caption resource name spells "Methodof" without a capital O while the member is
            // VatMethodOfPayment; both must be referenced exactly as written.
            this.GridViewAdapter.AddColumn(Resources.VatMethodofPaymentColumnCaption, Utilities.GetMemberName<TransitionalRow>(x => x.VatMethodOfPayment), 80)
                .DefaultPosition(8100).ReadOnly(true)
                .CreateColumn();


        }

        /// <summary>
        /// Whole-grid options, set on the same GridViewAdapter that ConfigureColumns fills.
        /// Per-column flags such as ReadOnly(true) and AllowSort(false) narrow these grid-wide
        /// settings for single columns.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Lets the user select several rows at once, for example to act on a group of rows
            // through the context menu set below.
            this.GridViewAdapter.AllowMultipleRowSelect = true;
			this.GridViewAdapter.ShowBorder = false;
            // Grid-wide read-only is off; which cells stay fixed is decided column by column
            // through ReadOnly(true) in ConfigureColumns. The Use, Keep Separate, weight, quantity
            // and value columns are not marked that way.
            this.GridViewAdapter.ReadOnly = false;
            // Turns off the best-fit options, so columns keep the fixed widths given to AddColumn.
            this.GridViewAdapter.AllowBestFitOptions = false;
            // Context menu is looked up by this URI string, which must match the name under which
            // the menu is registered for it to appear.
            this.GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Pressing the down arrow on the last row can add a new row rather than stopping at
            // the end of the list.
            this.GridViewAdapter.AllowNewRowOnDownArrow = true;
            // Sorting is enabled for the grid as a whole; only the Use and Keep Separate columns
            // turn it off for themselves in ConfigureColumns.
            this.GridViewAdapter.AllowSort = true;
        }
    }
}
