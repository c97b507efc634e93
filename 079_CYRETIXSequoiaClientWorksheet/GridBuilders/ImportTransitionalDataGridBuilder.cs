/*
 * Sets up the column layout and grid behaviour for a grid whose rows are TransitionalData objects.
 * ConfigureColumns registers one column per listed property through the inherited GridViewAdapter.
 * Each column is a fluent chain that starts with AddColumn (caption resource, bound member name, a
 * number), adds a default position, and may add a left lock, a repository handler or a
 * regular-expression mask before CreateColumn ends the chain. ConfigureGridSettings then sets
 * selection, border, read-only, best-fit, context-menu and down-arrow behaviour on the same
 * adapter. The two overrides share no state except that adapter.
 */
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.GridBuilders.Repository;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using TransitionalData = CYRETIX.Sequoia.Client.Worksheet.DataModel.TransitionalData;
    /// <summary>
    /// Overrides the two configuration hooks of SequoiaEntityGridBuilderBase for TransitionalData
    /// rows. The alias declared just above sits inside the namespace, so it takes precedence over
    /// the file's using directives. As a result every GetMemberName&lt;TransitionalData&gt; call
    /// resolves to the DataModel type, even if another type of that name is visible.
    /// </summary>
    public class ImportTransitionalDataGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Each bound member name comes from a lambda passed to Utilities.GetMemberName rather than
        /// from a string literal. Renaming or removing a TransitionalData property therefore breaks
        /// compilation here instead of leaving a column tied to a stale name. The default position
        /// values increase in the order the columns are added, running from 100 to 6800.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The line, item and worksheet reference columns are the only three locked with
            // FixedPosition.Left. Their positions are 100, 170 and 240, which are closer together
            // than the steps of 100 used from 340 onward.
            GridViewAdapter.AddColumn(Properties.Resources.LineColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.LineNumber), 60)
                .DefaultPosition(100)
                .LockColumn(FixedPosition.Left).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ItemColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ItemNumber), 60)
                .DefaultPosition(170)
                .LockColumn(FixedPosition.Left).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.WorksheetReferenceColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.WorksheetReference), 120)
                .DefaultPosition(240)
                .LockColumn(FixedPosition.Left).CreateColumn();

            // Unlocked columns start here. OrderNumber and ProductCode carry only a caption, a
            // member name and a default position, with no handler or mask.
            GridViewAdapter.AddColumn(Properties.Resources.OrderNumberColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.OrderNumber), 100)
                .DefaultPosition(340).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ProductCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ProductCode), 120)
                .DefaultPosition(400).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.SkuColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.Sku), 120)
                .DefaultPosition(500).CreateColumn();

            // GoodsDescription passes 200 as its number, the largest value among the columns
            // before the statement text columns, which pass 325.
            GridViewAdapter.AddColumn(Properties.Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.GoodsDescription), 200)
                .DefaultPosition(600).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.CommodityCode), 120)
                .DefaultPosition(700).CreateColumn();

            // OriginCountry gets a CountryCodeRepositoryHandler. The same handler type is used
            // again for ConsignorCountry and ConsigneeCountry, and each column gets its own new
            // instance rather than a shared one.
            GridViewAdapter.AddColumn(Properties.Resources.OriginCountryColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.OriginCountry), 40)
                .DefaultPosition(800)
                .Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.GrossMassColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ItemGrossMass), 120)
                .DefaultPosition(900).CreateColumn();

            // Several coded fields get a dedicated repository handler. The CPC, valuation method,
            // duty rate, VAT rate, document code and statement code handlers are Import-prefixed
            // types. The preference, country, currency, duty type, package kind and document
            // status handlers are not.
            GridViewAdapter.AddColumn(Properties.Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.PreferenceCode), 60)
                .DefaultPosition(1000)
                .Repository(new PreferenceCodeRepositoryHandler()).CreateColumn();

            // The caption key is CpcColumnCaption but the bound property is CustomsProcedureCode.
            // The member name, not the caption, ties the column to its data.
            GridViewAdapter.AddColumn(Properties.Resources.CpcColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1100)
                .Repository(new ImportCpcRepositoryHandler()).CreateColumn();

            // ItemNetMass sits at 1200, apart from ItemGrossMass at 900. Mass, quantity and price
            // columns have no mask or handler, so no input pattern is attached to them here.
            GridViewAdapter.AddColumn(Properties.Resources.NetMassColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ItemNetMass), 120)
                .DefaultPosition(1200).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.QuotaNumberColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.QuotaOrderNumber), 120)
                .DefaultPosition(1300).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.QuantityColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.Quantity), 70)
                .DefaultPosition(1400).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.CurrencyColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.Currency), 70)
                .DefaultPosition(1500)
                .Repository(new CurrencyCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.UnitPriceColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.UnitPrice), 70)
                .DefaultPosition(1600).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.TotalValueColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.TotalValue), 70)
                .DefaultPosition(1700).CreateColumn();

            // ValuationMethodCode uses the Import-prefixed handler. ValuationAdjustmentCode,
            // further down, uses a handler without that prefix.
            GridViewAdapter.AddColumn(Properties.Resources.ValuationMethodColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ValuationMethodCode), 70)
                .DefaultPosition(1800)
                .Repository(new ImportValuationMethodCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ThirdQuantityColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1900).CreateColumn();            

            // The adjustment code gets a handler, while the ValuationAdjustmentPercentage column
            // that follows it is a plain column.
            GridViewAdapter.AddColumn(Properties.Resources.ValuationAdjustmentColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ValuationAdjustmentCode), 70)
                .DefaultPosition(2000)
                .Repository(new ValuationAdjustmentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ValuationPercentageColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ValuationAdjustmentPercentage), 70)
                .DefaultPosition(2100).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.StatValColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(2200).CreateColumn();            

            GridViewAdapter.AddColumn(Properties.Resources.DutyTypeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DutyType), 70)
                .DefaultPosition(2300)
                .Repository(new DutyTypeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DutyRateColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DutyRate), 70)
                .DefaultPosition(2400)
                .Repository(new ImportDutyRateRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.VatRateColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.VatRate), 70)
                .DefaultPosition(2500)
                .Repository(new ImportVatRateRepositoryHandler()).CreateColumn();

            // Caption keys and members diverge here. DutyRateOverrideCodeCaption binds
            // TaxRateOverrideCode, and DutyAmountCaption binds TaxAmount.
            GridViewAdapter.AddColumn(Properties.Resources.DutyRateOverrideCodeCaption, Utilities.GetMemberName<TransitionalData>(x => x.TaxRateOverrideCode), 70)
                .DefaultPosition(2600).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DutyAmountCaption, Utilities.GetMemberName<TransitionalData>(x => x.TaxAmount), 120)
                .DefaultPosition(2700).CreateColumn();           

            GridViewAdapter.AddColumn(Properties.Resources.NumberOfPackagesColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(2800).CreateColumn();

            // PackageKind is the only package column with a handler. PackagesNumberOf and
            // PackagesMarksAndNumbers are plain.
            GridViewAdapter.AddColumn(Properties.Resources.PackageKindColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.PackageKind), 70)
                .DefaultPosition(2900)
                .Repository(new PackageKindRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.MarksAndNumbersColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(3000).CreateColumn();

            // This is the first document code, reference and status triple. Code columns use
            // ImportDocumentCodeRepositoryHandler, status columns use
            // DocumentStatusRepositoryHandler, and reference columns have neither a handler nor a
            // mask. The same triple repeats below for DocumentCode2 through DocumentCode5.
            GridViewAdapter.AddColumn(Properties.Resources.DocumentCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentCode), 70)
                .DefaultPosition(3100)
                .Repository(new ImportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentReference), 120)
                .DefaultPosition(3200).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatusColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentStatus), 70)
                .DefaultPosition(3300)
                .Repository(new DocumentStatusRepositoryHandler()).CreateColumn();

            // The pattern requires two uppercase letters followed by 1 to 15 uppercase letters or
            // digits, 3 to 17 characters in all. For example, AB1 matches, ab1 fails because
            // lowercase letters are outside every class, and A1X fails because the second
            // character must be a letter.
            GridViewAdapter.AddColumn(Properties.Resources.ConsignorIDColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorTid), 120)
                .DefaultPosition(3400).Mask(CYRETIXMaskType.RegEx, @"^[A-Z][A-Z][A-Z0-9]{1,15}$").CreateColumn();

            // The pattern allows 1 to 35 characters drawn from uppercase letters, digits, space
            // and the listed punctuation. In this verbatim string the doubled quote yields one
            // double-quote character, and the backslash escapes it for the regex, so a double
            // quote is accepted. An empty value fails because the minimum is 1, and any lowercase
            // letter fails.
            GridViewAdapter.AddColumn(Properties.Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorName), 120)
                .DefaultPosition(3500).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            // Street and city use the identical 35-character pattern. Changing the allowed
            // characters means editing each copy, because the pattern is repeated literally rather
            // than shared.
            GridViewAdapter.AddColumn(Properties.Resources.ConsignorStreetColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3600).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsignorCityColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorCity), 120)
                .DefaultPosition(3700).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            // Unlike the name pattern, the quantifier here is {0,20}, so an empty post code
            // matches. Up to 20 uppercase letters, digits and spaces are accepted, so AB1 2CD
            // passes and ab1 fails.
            GridViewAdapter.AddColumn(Properties.Resources.PostCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(3800).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 ]{0,20}$").CreateColumn();

            // CountryCodeColumnCaption is shared by the consignor and consignee country columns,
            // just as PostCodeColumnCaption is shared by the two post code columns. Columns with
            // one caption are distinguished only by their bound member names.
            GridViewAdapter.AddColumn(Properties.Resources.CountryCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsignorCountry), 40)
                .DefaultPosition(3900)
                .Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            // The consignee block mirrors the consignor block, with the same masks and handler
            // type, shifted to positions 4000 through 4500.
            GridViewAdapter.AddColumn(Properties.Resources.ConsigneeIdColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneeTid), 120)
                .DefaultPosition(4000).Mask(CYRETIXMaskType.RegEx, @"^[A-Z][A-Z][A-Z0-9]{1,15}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneeName), 120)
                .DefaultPosition(4100).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsigneeStreetColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(4200).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.ConsigneeCityColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4300).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,35}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.PostCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4400).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 ]{0,20}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.CountryCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4500)
                .Repository(new CountryCodeRepositoryHandler()).CreateColumn();

            // In this chain Repository is called before DefaultPosition, the reverse of the other
            // handler columns. Both calls still come before CreateColumn.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementCode), 50)
                .Repository(new ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4600).CreateColumn();

            // This is the same character class as the name pattern, but it allows 1 to 70
            // characters. A 70-character uppercase sentence matches, while 71 characters or an
            // empty value does not.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementText), 325)
                .DefaultPosition(4700).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();

            // The second to fifth statement code and text pairs repeat the first pair. Each uses a
            // new ImportAiStatementCodeRepositoryHandler and the 70-character mask, at positions
            // 4800 through 5500.
            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption2, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementCode2), 50)
                .Repository(new ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4800).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption2, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementText2), 325)
                .DefaultPosition(4900).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption3, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementCode3), 50)
                .Repository(new ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(5000).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption3, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementText3), 325)
                .DefaultPosition(5100).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption4, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementCode4), 50)
                .Repository(new ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(5200).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption4, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementText4), 325)
                .DefaultPosition(5300).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementCodeColumnCaption5, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementCode5), 50)
                .Repository(new ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(5400).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.AiStatementTextColumnCaption5, Utilities.GetMemberName<TransitionalData>(x => x.AiStatementText5), 325)
                .DefaultPosition(5500).Mask(CYRETIXMaskType.RegEx, @"^[A-Z0-9 \.,\-\(\)\""/'\+:=\?!&%\*;<>]{1,70}$").CreateColumn();

            // Document triples two to five take positions 5700 through 6800 and bind the numbered
            // DocumentCode, DocumentReference and DocumentStatus properties. They use the same
            // handler types as the first triple.
            GridViewAdapter.AddColumn(Properties.Resources.DocumentCode2ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentCode2), 70)
                .DefaultPosition(5700)
                .Repository(new ImportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentReference2ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentReference2), 120)
                .DefaultPosition(5800).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatus2ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentStatus2), 70)
                .DefaultPosition(5900)
                .Repository(new DocumentStatusRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentCode3ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentCode3), 70)
                .DefaultPosition(6000)
                .Repository(new ImportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentReference3ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentReference3), 120)
                .DefaultPosition(6100).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatus3ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentStatus3), 70)
                .DefaultPosition(6200)
                .Repository(new DocumentStatusRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentCode4ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentCode4), 70)
                .DefaultPosition(6300)
                .Repository(new ImportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentReference4ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentReference4), 120)
                .DefaultPosition(6400).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatus4ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentStatus4), 70)
                .DefaultPosition(6500)
                .Repository(new DocumentStatusRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentCode5ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentCode5), 70)
                .DefaultPosition(6600)
                .Repository(new ImportDocumentCodeRepositoryHandler()).CreateColumn();

            GridViewAdapter.AddColumn(Properties.Resources.DocumentReference5ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentReference5), 120)
                .DefaultPosition(6700).CreateColumn();

            // DocumentStatus5 is the last column registered, holding the highest default position,
            // 6800.
            GridViewAdapter.AddColumn(Properties.Resources.DocumentStatus5ColumnCaption, Utilities.GetMemberName<TransitionalData>(x => x.DocumentStatus5), 70)
                .DefaultPosition(6800)
                .Repository(new DocumentStatusRepositoryHandler()).CreateColumn();              
        }

        /// <summary>
        /// Applies grid-wide behaviour through plain property assignments on the same adapter that
        /// ConfigureColumns filled.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid as a whole is set read-only.
            GridViewAdapter.ReadOnly = true;
            // Best-fit options are turned off.
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is named by this URI string rather than by a menu object. Changing
            // the text changes which menu the adapter is pointed at.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Pressing the down arrow is allowed to start a new row.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
