/*
 * Defines the editable grid for import worksheet rows. There is one column per property of the
 * worksheet Row model, plus an unbound status icon column, and each column has a caption, a width
 * and a default position. ConfigureColumns builds every column through the inherited
 * GridViewAdapter's fluent chain and ends each chain with CreateColumn. Coded fields get a lookup
 * repository handler, and numeric fields get a regular-expression mask. ConfigureGridSettings then
 * sets grid-wide behaviour on the same adapter. The injected Unity container is kept only so that
 * the product code column's lookup handler can be given it.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.Repository;
using CYRETIX.Sequoia.Client.Worksheet.DataConverters;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using Microsoft.Practices.Unity;
using WorksheetDataModel = CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    /// <summary>
    /// Specialises the base entity grid builder through its two override hooks. It holds no row
    /// data itself, only the container needed while the columns are configured.
    /// </summary>
    public class ImportWorksheetRowGridBuilder : SequoiaEntityGridBuilderBase
    {
        /// <summary>
        /// Read in ConfigureColumns when the product code lookup handler is built, so it has to be
        /// assigned before the columns are configured. No other member here uses it.
        /// </summary>
        private IUnityContainer UnityContainer { get; set; }

        /// <summary>
        /// Stores the container as given. No null check is made, so a null value would be passed on
        /// unchanged to the product code lookup handler.
        /// </summary>
        public ImportWorksheetRowGridBuilder(IUnityContainer unityContainer)
        {
            UnityContainer = unityContainer;
        }

        /// <summary>
        /// Every column has the same shape: AddColumn takes the caption resource, the bound field
        /// name and a width, the chained calls add settings, and CreateColumn ends the chain. Field
        /// names come from lambdas over WorksheetDataModel.Row, so a misspelled or removed property
        /// fails to compile rather than going unnoticed in a string. DefaultPosition mostly rises
        /// by 100 in source order, with a few columns placed inside a gap, such as 520, 550 and 570
        /// between 500 and 600.
        /// </summary>
        protected override void ConfigureColumns()
        {
            // The line number column is read-only and locked with FixedPosition.Left. It shares
            // both settings with the status column that follows, and no other column has either
            // one.
            GridViewAdapter.AddColumn(Resources.LineColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.LineNumber), 60)
                .DefaultPosition(100)
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .CreateColumn();

            // No Row property backs this column: it is bound by the literal name
            // "UnboundWorksheetRowStatusColumn", and its image comes from
            // WorksheetRowStatusIconDataConverter. Its default position of 50 is the lowest in the
            // grid, below the line column's 100, and its width of 16 is the narrowest.
            // AllowFilter(false) appears on this column alone.
            GridViewAdapter.AddColumn(Resources.WorksheetRowStatusColumnCaption, "UnboundWorksheetRowStatusColumn", 16)
                .DefaultPosition(50)
                .UnboundImageConverter(new WorksheetRowStatusIconDataConverter())
                .ReadOnly(true)
                .LockColumn(FixedPosition.Left)
                .AllowFilter(false)
                .CreateColumn();

            // Carries neither a Repository nor a Mask setting. The same is true of every later
            // column that chains only DefaultPosition before CreateColumn.
            GridViewAdapter.AddColumn(Resources.OrderNumberColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.OrderNumber), 100)
                .DefaultPosition(200)
                .CreateColumn();

            // The only handler built with constructor arguments: the Unity container and the
            // ProductCode field name. The field name is obtained through GetMemberName again, so
            // it stays the same property the column itself binds.
            GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ProductCode), 120)
                .DefaultPosition(300)
                .Repository(new ProductLookupRespositoryHandler(UnityContainer, Utilities.GetMemberName<WorksheetDataModel.Row>(x =>x.ProductCode)))
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.SkuColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.Sku), 120)
                .DefaultPosition(400)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.GoodsDescription), 200)
                .DefaultPosition(500)
                .CreateColumn();

            // Serial number, purchase order and invoice sit at 520, 550 and 570. That places them
            // between the description at 500 and the commodity code at 600, and all three are 335
            // wide.
            GridViewAdapter.AddColumn(Resources.SerialNumberColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.SerialNumber), 335)
                .DefaultPosition(520)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PurchaseOrder), 335)
                .DefaultPosition(550)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.InvoiceNumber), 335)
                .DefaultPosition(570)
                .CreateColumn();

            // Commodity code and its additional code are plain columns with no lookup or mask, at
            // widths 120 and 60.
            GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.CommodityCode), 120)
                .DefaultPosition(600)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CommodityAdditionalCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.CommodityAdditionalCode), 60)
                .DefaultPosition(650)
                .CreateColumn();

            // A new CountryCodeRepositoryHandler is created here for the origin country, and
            // separate ones are created later for the consignor and consignee countries, so no
            // handler instance is shared between columns.
            GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.OriginCountry), 40)
                .DefaultPosition(700)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // Mass pattern: one to eleven digits, then optionally a point and one to three
            // decimals. Traced: "12345.678" matches, while "12345.6789" fails on the fourth
            // decimal. ".5", "5." and "-5" fail because a digit must come first, a decimal must
            // follow the point, and no sign is allowed. The same pattern is reused for net mass,
            // quantity and third quantity.
            GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ItemGrossMass), 120)
                .DefaultPosition(800)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Preference code is chosen through its own lookup handler, created without arguments
            // like every handler except the product one.
            GridViewAdapter.AddColumn(Resources.PreferenceCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreferenceCode), 60)
                .DefaultPosition(900)
                .Repository(new PreferenceCodeRepositoryHandler())
                .CreateColumn();

            // The customs procedure code uses the import-specific handler, 70 wide.
            GridViewAdapter.AddColumn(Resources.CpcColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.CustomsProcedureCode), 70)
                .DefaultPosition(1000)
                .Repository(new ImportCpcRepositoryHandler())
                .CreateColumn();

            // Same pattern as gross mass, so both mass columns accept up to eleven whole digits
            // and three decimals.
            GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ItemNetMass), 120)
                .DefaultPosition(1100)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.QuotaNumberColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.QuotaOrderNumber), 120)
                .DefaultPosition(1200)
                .CreateColumn();

            // Quantity shares the three-decimal mass pattern, so a fractional quantity such as
            // "2.5" or "0.125" is accepted.
            GridViewAdapter.AddColumn(Resources.QuantityColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.Quantity), 70)
                .DefaultPosition(1300)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.Currency), 70)
                .DefaultPosition(1400)
                .Repository(new CurrencyCodeRepositoryHandler())
                .CreateColumn();

            // Money pattern: one to ten digits, then optionally a point and one or two decimals.
            // "1234567890.99" matches, while "12.345" fails on the third decimal and an
            // eleven-digit whole part fails outright. The pattern recurs for total value,
            // statistical value, duty amount and VAT amount.
            GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.UnitPrice), 70)
                .DefaultPosition(1500)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Total value is typed and masked like unit price. Nothing in this class derives it
            // from quantity and unit price.
            GridViewAdapter.AddColumn(Resources.TotalValueColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.TotalValue), 70)
                .DefaultPosition(1600)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ValuationMethodColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ValuationMethodCode), 70)
                .DefaultPosition(1700)
                .Repository(new ImportValuationMethodCodeRepositoryHandler())
                .CreateColumn();

            // Third quantity takes the three-decimal quantity pattern, not the two-decimal money
            // pattern.
            GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ItemThirdQuantity), 70)
                .DefaultPosition(1800)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,11}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ValuationAdjustmentColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ValuationAdjustmentCode), 70)
                .DefaultPosition(1900)
                .Repository(new ValuationAdjustmentCodeRepositoryHandler())
                .CreateColumn();

            // Two alternatives are joined by "|". The first is exactly 100, optionally followed by
            // a point and one to three zeros; the second is a one- or two-digit number with up to
            // three decimals. So "100", "100.000", "99.999" and "0" match, while "100.5" and "101"
            // fail, keeping entries within 0 to 100 inclusive.
            GridViewAdapter.AddColumn(Resources.ValuationPercentageColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ValuationAdjustmentPercentage), 70)
                .DefaultPosition(2000)
                .Mask(CYRETIXMaskType.RegEx, "^100(\\.0{1,3})?$|^[0-9]{1,2}(\\.[0-9]{1,3})?$")
                .CreateColumn();

            // Statistical value is limited to two decimals by the money pattern.
            GridViewAdapter.AddColumn(Resources.StatValColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ItemStatisticalValue), 70)
                .DefaultPosition(2100)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Handlers written with the Worksheet.GridBuilders.Repository prefix come from that
            // namespace explicitly. Unqualified handler names resolve through the enclosing
            // namespace and the using directives at the top.
            GridViewAdapter.AddColumn(Resources.DutyTypeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DutyType), 70)
                .DefaultPosition(2200)
                .Repository(new Worksheet.GridBuilders.Repository.DutyTypeRepositoryHandler())
                .CreateColumn();

            // Duty rate and VAT rate are chosen from lookups rather than typed against a mask.
            GridViewAdapter.AddColumn(Resources.DutyRateColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DutyRate), 70)
                .DefaultPosition(2300)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDutyRateRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VatRateColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.VatRate), 70)
                .DefaultPosition(2400)
                .Repository(new ImportVatRateRepositoryHandler())
                .CreateColumn();

            // One to five digits and nothing else. "0" to "99999" pass, while "100000", "1.5" and
            // "-1" fail, so only whole package counts are accepted.
            GridViewAdapter.AddColumn(Resources.NumberOfPackagesColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PackagesNumberOf), 70)
                .DefaultPosition(2500)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,5}$")
                .CreateColumn();

            // Package kind is chosen from a lookup, next to the package count it qualifies.
            GridViewAdapter.AddColumn(Resources.PackageKindColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PackageKind), 70)
                .DefaultPosition(2600)
                .Repository(new Worksheet.GridBuilders.Repository.PackageKindRepositoryHandler())
                .CreateColumn();

            // Marks and numbers is free text, 150 wide.
            GridViewAdapter.AddColumn(Resources.MarksAndNumbersColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PackagesMarksAndNumbers), 150)
                .DefaultPosition(2700)
                .CreateColumn();

            // Document code, reference and status form a trio of columns. The trio repeats for the
            // second to fifth documents from 6800 to 7900, and each code and status column gets
            // its own new handler instance.
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentCode), 70)
                .DefaultPosition(2800)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentReference), 120)
                .DefaultPosition(2900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentStatus), 70)
                .DefaultPosition(3000)
                .Repository(new Worksheet.GridBuilders.Repository.DocumentStatusRepositoryHandler())
                .CreateColumn();

            // Consignor block at positions 3100 to 3600. Identifier, name, street, city and post
            // code are free text, and the country uses a lookup.
            GridViewAdapter.AddColumn(Resources.ConsignorIDColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorTid), 120)
                .DefaultPosition(3100)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorNameColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorName), 120)
                .DefaultPosition(3200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorStreetColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorStreet), 120)
                .DefaultPosition(3300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsignorCityColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorCity), 120)
                .DefaultPosition(3400)
                .CreateColumn();

            // The PostCodeColumnCaption resource is reused for the consignee post code. The two
            // columns therefore show the same caption and differ only in bound field and position.
            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorPostCode), 80)
                .DefaultPosition(3500)
                .CreateColumn();

            // Likewise, CountryCodeColumnCaption labels both the consignor and consignee country
            // columns.
            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsignorCountry), 40)
                .DefaultPosition(3600)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // Consignee block at 3700 to 4200, which mirrors the consignor block field by field.
            GridViewAdapter.AddColumn(Resources.ConsigneeIdColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneeTid), 120)
                .DefaultPosition(3700)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeNameColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneeName), 120)
                .DefaultPosition(3800)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeStreetColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneeStreet), 120)
                .DefaultPosition(3900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.ConsigneeCityColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneeCity), 120)
                .DefaultPosition(4000)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PostCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneePostCode), 80)
                .DefaultPosition(4100)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CountryCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.ConsigneeCountry), 40)
                .DefaultPosition(4200)
                .Repository(new CountryCodeRepositoryHandler())
                .CreateColumn();

            // AI statements come as five code and text pairs from 4300 to 5200. Each code column
            // gets its own ImportAiStatementCodeRepositoryHandler, and each text column is free
            // text, 325 wide. Here Repository is chained before DefaultPosition, the reverse of
            // other columns; both still come before CreateColumn.
            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementCode), 50)
                .Repository(new Worksheet.GridBuilders.Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4300)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementText), 325)
                .DefaultPosition(4400)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementCode2), 50)
                .Repository(new Worksheet.GridBuilders.Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementText2), 325)
                .DefaultPosition(4600)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementCode3), 50)
                .Repository(new Worksheet.GridBuilders.Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4700)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementText3), 325)
                .DefaultPosition(4800)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementCode4), 50)
                .Repository(new Worksheet.GridBuilders.Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(4900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementText4), 325)
                .DefaultPosition(5000)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementCode5), 50)
                .Repository(new Worksheet.GridBuilders.Repository.ImportAiStatementCodeRepositoryHandler())
                .DefaultPosition(5100)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.AiStatementText5), 325)
                .DefaultPosition(5200)
                .CreateColumn();

            // Previous documents come in three groups of class, type and reference, from 5300 to
            // 6100. Class and type use lookups, and the reference is free text.
            GridViewAdapter.AddColumn(Resources.PreviousDocument1ClassColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument1Class), 100)
                .DefaultPosition(5300)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument1TypeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument1Type), 100)
                .DefaultPosition(5400)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            // The reference is a wide free-text column with no mask, like the other two previous
            // document references.
            GridViewAdapter.AddColumn(Resources.PreviousDocument1ReferenceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument1Reference), 325)
                .DefaultPosition(5500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument2ClassColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument2Class), 100)
                .DefaultPosition(5600)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument2TypeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument2Type), 100)
                .DefaultPosition(5700)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument2ReferenceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument2Reference), 325)
                .DefaultPosition(5800)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument3ClassColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument3Class), 100)
                .DefaultPosition(5900)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentClassRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument3TypeColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument3Type), 100)
                .DefaultPosition(6000)
                .Repository(new Worksheet.GridBuilders.Repository.PreviousDocumentTypeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.PreviousDocument3ReferenceColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.PreviousDocument3Reference), 325)
                .DefaultPosition(6100)
                .CreateColumn();

            // Two customer-defined free-text columns, each 325 wide.
            GridViewAdapter.AddColumn(Resources.CustomerDefined1ColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.CustomerDefined1), 325)
                .DefaultPosition(6200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.CustomerDefined2ColumnCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.CustomerDefined2), 325)
                .DefaultPosition(6300)
                .CreateColumn();

            // The caption resource is DutyRateOverrideCodeCaption, but the bound field is
            // TaxRateOverrideCode. When tracing data into the model, follow the field name.
            GridViewAdapter.AddColumn(Resources.DutyRateOverrideCodeCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.TaxRateOverrideCode), 70)
                .DefaultPosition(6400)
                .Repository(new Worksheet.GridBuilders.Repository.TaxOverrideCodeRepositoryHandler())
                .CreateColumn();

            // Shown under DutyAmountCaption but bound to TaxAmount, and limited to two decimals by
            // the money pattern.
            GridViewAdapter.AddColumn(Resources.DutyAmountCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.TaxAmount), 120)
                .DefaultPosition(6500)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // Uses the same handler type as the duty override code, with a separate instance.
            GridViewAdapter.AddColumn(Resources.VatRateOverrideCodeCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.VatRateOverrideCode), 70)
                .DefaultPosition(6600)
                .Repository(new Worksheet.GridBuilders.Repository.TaxOverrideCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VatAmountCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.VatAmount), 120)
                .DefaultPosition(6700)
                .Mask(CYRETIXMaskType.RegEx, "^[0-9]{1,10}(\\.[0-9]{1,2})?$")
                .CreateColumn();

            // The second document trio begins here, using the same handler types as the first trio
            // at 2800 to 3000.
            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption2, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentCode2), 70)
                .DefaultPosition(6800)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption2, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentReference2), 120)
                .DefaultPosition(6900)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption2, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentStatus2), 70)
                .DefaultPosition(7000)
                .Repository(new Worksheet.GridBuilders.Repository.DocumentStatusRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption3, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentCode3), 70)
                .DefaultPosition(7100)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption3, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentReference3), 120)
                .DefaultPosition(7200)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption3, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentStatus3), 70)
                .DefaultPosition(7300)
                .Repository(new Worksheet.GridBuilders.Repository.DocumentStatusRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption4, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentCode4), 70)
                .DefaultPosition(7400)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption4, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentReference4), 120)
                .DefaultPosition(7500)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption4, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentStatus4), 70)
                .DefaultPosition(7600)
                .Repository(new Worksheet.GridBuilders.Repository.DocumentStatusRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption5, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentCode5), 70)
                .DefaultPosition(7700)
                .Repository(new Worksheet.GridBuilders.Repository.ImportDocumentCodeRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption5, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentReference5), 120)
                .DefaultPosition(7800)
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption5, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DocumentStatus5), 70)
                .DefaultPosition(7900)
                .Repository(new Worksheet.GridBuilders.Repository.DocumentStatusRepositoryHandler())
                .CreateColumn();

            // Both method-of-payment columns, at 8000 and 8100, use
            // TaxMethodOfPaymentRepositoryHandler. 8100 is the highest default position in the
            // grid.
            GridViewAdapter.AddColumn(Resources.DutyMethodOfPaymentCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.DutyMethodOfPayment), 80)
                .DefaultPosition(8000)
                .Repository(new TaxMethodOfPaymentRepositoryHandler())
                .CreateColumn();

            GridViewAdapter.AddColumn(Resources.VatMethodOfPaymentCaption, Utilities.GetMemberName<WorksheetDataModel.Row>(x => x.VatMethodOfPayment), 80)
                .DefaultPosition(8100)
                .Repository(new TaxMethodOfPaymentRepositoryHandler())
                .CreateColumn();
        }

        /// <summary>
        /// Sets flags for the grid as a whole on the same GridViewAdapter that ConfigureColumns
        /// adds columns to.
        /// </summary>
        protected override void ConfigureGridSettings()
        {
            // Only one row can be selected at a time.
            GridViewAdapter.AllowMultipleRowSelect = false;
            GridViewAdapter.ShowBorder = false;
            // The grid is editable as a whole. The line number and status columns are marked
            // read-only individually in ConfigureColumns.
            GridViewAdapter.ReadOnly = false;
            // Turns off the adapter's best-fit options, so the column widths stay as given to
            // AddColumn.
            GridViewAdapter.AllowBestFitOptions = false;
            // The context menu is referred to only by this URI string; no menu object is created
            // in this class.
            GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
            // Lets the down arrow key start a new row.
            GridViewAdapter.AllowNewRowOnDownArrow = true;
        }
    }
}
