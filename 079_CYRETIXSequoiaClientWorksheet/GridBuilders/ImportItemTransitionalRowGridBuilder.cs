/*
 * Sets up the column layout and grid behaviour for a grid whose rows are TransitionalRow objects,
 * by overriding two hooks of SequoiaEntityGridBuilderBase. ConfigureColumns adds one column per
 * bound TransitionalRow property, and each column is built by a fluent chain on the inherited
 * GridViewAdapter that starts with AddColumn and ends with CreateColumn. ConfigureGridSettings
 * then sets grid-wide flags on that same adapter. The adapter is the only state the two methods
 * share. Each column carries an explicit DefaultPosition, and the calls are written in ascending
 * position order, so reading the method top to bottom follows the intended column order.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
	/// <summary>
	/// The class has no instance state of its own apart from the inherited GridViewAdapter. The
	/// base class decides when these two overrides run.
	/// </summary>
	public class ImportItemTransitionalRowGridBuilder : SequoiaEntityGridBuilderBase
	{
		/// <summary>
		/// Both the Use column and the Line column take this width, so changing it resizes both.
		/// They are the only two columns locked to the left.
		/// </summary>
		private const int RowUseDefaultWidth = 60;

		/// <summary>
		/// Every block below follows the same three steps: resolve a TransitionalRow property name
		/// from a lambda, choose a width, then chain the column settings. Positions run from 100 to
		/// 5200, mostly in steps of 100, and every value is distinct. The gaps let a column be
		/// placed between two others without renumbering, as 620, 650 and 670 already sit between
		/// 600 and 700, and 750 sits between 700 and 800.
		/// </summary>
		protected override void ConfigureColumns()
		{
			// The lambda names the property directly, so renaming UseRow without updating this
			// line is a compile error rather than a stale string. The returned name is what
			// AddColumn receives as the data member.
			var useDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.UseRow);

			// Use has the lowest position (100) and is locked left. It carries no ReadOnly(true),
			// which places it with the mass, quantity, price, value and statistical value columns
			// as the only ones not marked read-only.
			GridViewAdapter.AddColumn(Resources.UseColumnCaption, useDataMember, RowUseDefaultWidth)
				.DefaultPosition(100)
				.LockColumn(FixedPosition.Left)
				.CreateColumn();

			var lineNumberDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.LineNumber);

			// Line reuses RowUseDefaultWidth and is also locked left at position 200, so it sits
			// next to Use. Unlike Use, it is marked read-only.
			GridViewAdapter.AddColumn(Resources.LineColumnCaption, lineNumberDataMember, RowUseDefaultWidth)
				.DefaultPosition(200)
				.ReadOnly(true)
				.LockColumn(FixedPosition.Left)
				.CreateColumn();

			// Order number is the first column not locked left. Its width of 100 comes from a
			// local literal rather than the shared constant.
			var orderNumberDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.OrderNumber);
			const int orderNumberDefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.OrderNumberColumnCaption, orderNumberDataMember, orderNumberDefaultWidth)
				.DefaultPosition(300)
				.ReadOnly(true)
				.CreateColumn();

			var productCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ProductCode);
			const int productCodeDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.ProductCodeColumnCaption, productCodeDataMember, productCodeDefaultWidth)
				.DefaultPosition(400)
				.ReadOnly(true)
				.CreateColumn();

			var skuDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.Sku);
			const int skuDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.SkuColumnCaption, skuDataMember, skuDefaultWidth)
				.DefaultPosition(500)
				.ReadOnly(true)
				.CreateColumn();

			var goodsDescriptionDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.GoodsDescription);
			const int goodsDescriptionDefaultWidth = 200;

			// Goods description is given 200, wider than the code columns. Its position of 600 is
			// the anchor that the next three columns squeeze in after.
			GridViewAdapter.AddColumn(Resources.GoodsDescriptionColumnCaption, goodsDescriptionDataMember, goodsDescriptionDefaultWidth)
				.DefaultPosition(600)
				.ReadOnly(true)
				.CreateColumn();

			// Serial number, purchase order and invoice columns are each 335 wide, the widest in
			// the grid. Positions 620, 650 and 670 fit them between goods description at 600 and
			// commodity code at 700.
			var serialNumberDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.SerialNumber);
			const int serialNumberDefaultWidth = 335;

			GridViewAdapter.AddColumn(Resources.SerialNumberColumnCaption, serialNumberDataMember, serialNumberDefaultWidth)
				.DefaultPosition(620)
				.ReadOnly(true)
				.CreateColumn();

			var purchaseOrderDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PurchaseOrder);
			const int purchaseOrderDefaultWidth = 335;

			GridViewAdapter.AddColumn(Resources.PurchaseOrderColumnCaption, purchaseOrderDataMember, purchaseOrderDefaultWidth)
				.DefaultPosition(650)
				.ReadOnly(true)
				.CreateColumn();

			// The local is named invoice but binds the InvoiceNumber property.
			var invoiceDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.InvoiceNumber);
			const int invoiceDefaultWidth = 335;

			GridViewAdapter.AddColumn(Resources.InvoiceColumnCaption, invoiceDataMember, invoiceDefaultWidth)
				.DefaultPosition(670)
				.ReadOnly(true)
				.CreateColumn();

			var commodityCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.CommodityCode);
			const int commodityCodeDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.CommodityCodeColumnCaption, commodityCodeDataMember, commodityCodeDefaultWidth)
				.DefaultPosition(700)
				.ReadOnly(true)
				.CreateColumn();

			// Commodity additional code sits at 750, between commodity code at 700 and origin at
			// 800, and is 60 wide.
			var commodityAdditionalCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.CommodityAdditionalCode);
			const int commodityAdditionalCodeDefaultWidth = 60;

			GridViewAdapter.AddColumn(Resources.CommodityAdditionalCodeColumnCaption, commodityAdditionalCodeDataMember, commodityAdditionalCodeDefaultWidth)
				.DefaultPosition(750)
				.ReadOnly(true)
				.CreateColumn();

			// The local is named for an origin code but binds OriginCountry. At width 40 it is the
			// narrowest column in the grid.
			var originCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.OriginCountry);
			const int originCodeDefaultWidth = 40;

			GridViewAdapter.AddColumn(Resources.OriginCountryColumnCaption, originCodeDataMember, originCodeDefaultWidth)
				.DefaultPosition(800)
				.ReadOnly(true)
				.CreateColumn();

			// Gross mass omits ReadOnly(true), unlike the preference code and customs procedure
			// columns that follow it at 1000 and 1100.
			var grossMassDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ItemGrossMass);
			const int grossMassDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.GrossMassColumnCaption, grossMassDataMember, grossMassDefaultWidth)
				.DefaultPosition(900)
				.CreateColumn();

			var preferenceCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreferenceCode);
			const int preferenceCodeDefaultWidth = 60;

			GridViewAdapter.AddColumn(Resources.PreferenceCodeColumnCaption, preferenceCodeDataMember, preferenceCodeDefaultWidth)
				.DefaultPosition(1000)
				.ReadOnly(true)
				.CreateColumn();

			var cpcDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.CustomsProcedureCode);
			const int cpcDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.CpcColumnCaption, cpcDataMember, cpcDefaultWidth)
				.DefaultPosition(1100)
				.ReadOnly(true)
				.CreateColumn();

			// Net mass, like gross mass, has no ReadOnly(true). The two mass columns are separated
			// by the read-only preference and procedure columns.
			var netMassDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ItemNetMass);
			const int netMassDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.NetMassColumnCaption, netMassDataMember, netMassDefaultWidth)
				.DefaultPosition(1200)
				.CreateColumn();

			var quotaDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.QuotaOrderNumber);
			const int quotaDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.QuotaNumberColumnCaption, quotaDataMember, quotaDefaultWidth)
				.DefaultPosition(1300)
				.ReadOnly(true)
				.CreateColumn();

			// Quantity, unit price, total value, third quantity and statistical value all skip
			// ReadOnly(true). The currency, valuation method and valuation adjustment columns
			// between them are marked read-only, so the non-read-only numeric columns are not
			// contiguous by position.
			var quantityDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.Quantity);
			const int quantityDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.QuantityColumnCaption, quantityDataMember, quantityDefaultWidth)
				.DefaultPosition(1400)
				.CreateColumn();

			var currencyDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.Currency);
			const int currencyDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.CurrencyColumnCaption, currencyDataMember, currencyDefaultWidth)
				.DefaultPosition(1500)
				.ReadOnly(true)
				.CreateColumn();

			// Unit price at 1600 and total value at 1700 sit next to each other, both 70 wide and
			// both without ReadOnly(true).
			var unitPriceDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.UnitPrice);
			const int unitPriceDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.UnitPriceColumnCaption, unitPriceDataMember, unitPriceDefaultWidth)
				.DefaultPosition(1600)
				.CreateColumn();

			var totalValueDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.TotalValue);
			const int totalValueDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.TotalValueColumnCaption, totalValueDataMember, totalValueDefaultWidth)
				.DefaultPosition(1700)
				.CreateColumn();

			var valuationMethodCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ValuationMethodCode);
			const int valuationMethodCodeDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.ValuationMethodColumnCaption, valuationMethodCodeDataMember, valuationMethodCodeDefaultWidth)
				.DefaultPosition(1800)
				.ReadOnly(true)
				.CreateColumn();

			// Third quantity at 1900 is placed between the two valuation columns at 1800 and 2000
			// and, unlike them, is not marked read-only.
			var thirdQuantityDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ItemThirdQuantity);
			const int thirdQuantityDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.ThirdQuantityColumnCaption, thirdQuantityDataMember, thirdQuantityDefaultWidth)
				.DefaultPosition(1900)
				.CreateColumn();

			var valuationAdjustmentDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ValuationAdjustmentCode);
			const int valuationAdjustmentDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.ValuationAdjustmentColumnCaption, valuationAdjustmentDataMember, valuationAdjustmentDefaultWidth)
				.DefaultPosition(2000)
				.ReadOnly(true)
				.CreateColumn();

			var valuationPercentageDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ValuationAdjustmentPercentage);
			const int valuationPercentageDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.ValuationPercentageColumnCaption, valuationPercentageDataMember, valuationPercentageDefaultWidth)
				.DefaultPosition(2100)
				.ReadOnly(true)
				.CreateColumn();

			// Statistical value at 2200 is the last column in the grid without ReadOnly(true).
			// Every column from 2300 to 5200 is marked read-only.
			var statisticalValueDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.ItemStatisticalValue);
			const int statisticalValueDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.StatValColumnCaption, statisticalValueDataMember, statisticalValueDefaultWidth)
				.DefaultPosition(2200)
				.CreateColumn();

			var dutyTypeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DutyType);
			const int dutyTypeDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.DutyTypeColumnCaption, dutyTypeDataMember, dutyTypeDefaultWidth)
				.DefaultPosition(2300)
				.ReadOnly(true)
				.CreateColumn();

			var dutyRateDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DutyRate);
			const int dutyRateDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.DutyRateColumnCaption, dutyRateDataMember, dutyRateDefaultWidth)
				.DefaultPosition(2400)
				.ReadOnly(true)
				.CreateColumn();

			var vatRateDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.VatRate);
			const int vatRateDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.VatRateColumnCaption, vatRateDataMember, vatRateDefaultWidth)
				.DefaultPosition(2500)
				.ReadOnly(true)
				.CreateColumn();

			var numberOfPackagesDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PackagesNumberOf);
			const int numberOfPackagesDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.NumberOfPackagesColumnCaption, numberOfPackagesDataMember, numberOfPackagesDefaultWidth)
				.DefaultPosition(2600)
				.ReadOnly(true)
				.CreateColumn();

			// The local is named packageCode but binds the PackageKind property. Its caption comes
			// from PackageKindColumnCaption.
			var packageCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PackageKind);
			const int packageCodeDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.PackageKindColumnCaption, packageCodeDataMember, packageCodeDefaultWidth)
				.DefaultPosition(2700)
				.ReadOnly(true)
				.CreateColumn();

			// Marks and numbers is given 150, wider than the 70 used by the neighbouring package
			// columns.
			var packageMarksDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PackagesMarksAndNumbers);
			const int packageMarksDefaultWidth = 150;

			GridViewAdapter.AddColumn(Resources.MarksAndNumbersColumnCaption, packageMarksDataMember, packageMarksDefaultWidth)
				.DefaultPosition(2800)
				.ReadOnly(true)
				.CreateColumn();

			// Document code, reference and status occupy 2900 to 3100. Only the reference is
			// widened, to 120.
			var documentCodeDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DocumentCode);
			const int documentCodeDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.DocumentCodeColumnCaption, documentCodeDataMember, documentCodeDefaultWidth)
				.DefaultPosition(2900)
				.ReadOnly(true)
				.CreateColumn();

			var documentReferenceDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DocumentReference);
			const int documentReferenceDefaultWidth = 120;

			GridViewAdapter.AddColumn(Resources.DocumentReferenceColumnCaption, documentReferenceDataMember, documentReferenceDefaultWidth)
				.DefaultPosition(3000)
				.ReadOnly(true)
				.CreateColumn();

			var documentStatusDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DocumentStatus);
			const int documentStatusDefaultWidth = 70;

			GridViewAdapter.AddColumn(Resources.DocumentStatusColumnCaption, documentStatusDataMember, documentStatusDefaultWidth)
				.DefaultPosition(3100)
				.ReadOnly(true)
				.CreateColumn();

			// Five AI statement pairs follow, from 3200 to 4100. Each pair is a code column 50
			// wide and a text column 325 wide. The first pair binds AiStatementCode and
			// AiStatementText with no suffix, while the rest use suffixes 2 to 5, matching their
			// caption resources. The code-column chains call ReadOnly before DefaultPosition, the
			// reverse of the other chains.
			var aiCode1DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode);
			const int aiCode1DefaultWidth = 50;

			GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption, aiCode1DataMember, aiCode1DefaultWidth)
				.ReadOnly(true)
				.DefaultPosition(3200)
				.CreateColumn();

			var aiStatementDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText);
			const int aiStatementDefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption, aiStatementDataMember, aiStatementDefaultWidth)
				.DefaultPosition(3300)
				.ReadOnly(true)
				.CreateColumn();

			// Second pair: the code column at 3400 is followed by its text column at 3500.
			var aiCode2DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode2);
			const int aiCode2DefaultWidth = 50;

			GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption2, aiCode2DataMember, aiCode2DefaultWidth)
				.ReadOnly(true)
				.DefaultPosition(3400)
				.CreateColumn();

			var aiStatement2DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText2);
			const int aiStatement2DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption2, aiStatement2DataMember, aiStatement2DefaultWidth)
				.DefaultPosition(3500)
				.ReadOnly(true)
				.CreateColumn();

			// Third pair, at 3600 and 3700.
			var aiCode3DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode3);
			const int aiCode3DefaultWidth = 50;

			GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption3, aiCode3DataMember, aiCode3DefaultWidth)
				.ReadOnly(true)
				.DefaultPosition(3600)
				.CreateColumn();

			var aiStatement3DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText3);
			const int aiStatement3DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption3, aiStatement3DataMember, aiStatement3DefaultWidth)
				.DefaultPosition(3700)
				.ReadOnly(true)
				.CreateColumn();

			// Fourth pair, at 3800 and 3900.
			var aiCode4DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode4);
			const int aiCode4DefaultWidth = 50;

			GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption4, aiCode4DataMember, aiCode4DefaultWidth)
				.ReadOnly(true)
				.DefaultPosition(3800)
				.CreateColumn();

			var aiStatement4DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText4);
			const int aiStatement4DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption4, aiStatement4DataMember, aiStatement4DefaultWidth)
				.DefaultPosition(3900)
				.ReadOnly(true)
				.CreateColumn();

			// Fifth and last pair, at 4000 and 4100. This is the last AI statement column before
			// the previous-document groups.
			var aiCode5DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementCode5);
			const int aiCode5DefaultWidth = 50;

			GridViewAdapter.AddColumn(Resources.AiStatementCodeColumnCaption5, aiCode5DataMember, aiCode5DefaultWidth)
				.ReadOnly(true)
				.DefaultPosition(4000)
				.CreateColumn();

			var aiStatement5DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.AiStatementText5);
			const int aiStatement5DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.AiStatementTextColumnCaption5, aiStatement5DataMember, aiStatement5DefaultWidth)
				.DefaultPosition(4100)
				.ReadOnly(true)
				.CreateColumn();

			// Three previous-document groups follow, from 4200 to 5000. Each group has a class and
			// a type column 100 wide and a reference column 325 wide, bound to the
			// PreviousDocument1, 2 and 3 properties in that order.
			var class1DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Class);
			const int class1DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument1ClassColumnCaption, class1DataMember, class1DefaultWidth)
				.DefaultPosition(4200)
				.ReadOnly(true)
				.CreateColumn();

			var type1DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Type);
			const int type1DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument1TypeColumnCaption, type1DataMember, type1DefaultWidth)
				.DefaultPosition(4300)
				.ReadOnly(true)
				.CreateColumn();

			var reference1DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument1Reference);
			const int reference1DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.PreviousDocument1ReferenceColumnCaption, reference1DataMember, reference1DefaultWidth)
				.DefaultPosition(4400)
				.ReadOnly(true)
				.CreateColumn();

			// Second group, at 4500 to 4700.
			var class2DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Class);
			const int class2DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument2ClassColumnCaption, class2DataMember, class2DefaultWidth)
				.DefaultPosition(4500)
				.ReadOnly(true)
				.CreateColumn();

			var type2DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Type);
			const int type2DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument2TypeColumnCaption, type2DataMember, type2DefaultWidth)
				.DefaultPosition(4600)
				.ReadOnly(true)
				.CreateColumn();

			var reference2DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument2Reference);
			const int reference2DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.PreviousDocument2ReferenceColumnCaption, reference2DataMember, reference2DefaultWidth)
				.DefaultPosition(4700)
				.ReadOnly(true)
				.CreateColumn();

			// Third group, at 4800 to 5000.
			var class3DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Class);
			const int class3DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument3ClassColumnCaption, class3DataMember, class3DefaultWidth)
				.DefaultPosition(4800)
				.ReadOnly(true)
				.CreateColumn();

			var type3DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Type);
			const int type3DefaultWidth = 100;

			GridViewAdapter.AddColumn(Resources.PreviousDocument3TypeColumnCaption, type3DataMember, type3DefaultWidth)
				.DefaultPosition(4900)
				.ReadOnly(true)
				.CreateColumn();

			var reference3DataMember = Utilities.GetMemberName<TransitionalRow>(x => x.PreviousDocument3Reference);
			const int reference3DefaultWidth = 325;

			GridViewAdapter.AddColumn(Resources.PreviousDocument3ReferenceColumnCaption, reference3DataMember, reference3DefaultWidth)
				.DefaultPosition(5000)
				.ReadOnly(true)
				.CreateColumn();

			// Duty and VAT method of payment close the grid at 5100 and 5200, each 80 wide and
			// read-only.
			var dutyMethodOfPaymentDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.DutyMethodOfPayment);
			const int dutyMethodOfPaymentDefaultWidth = 80;

			GridViewAdapter.AddColumn(Resources.DutyMethodOfPaymentColumnCaption, dutyMethodOfPaymentDataMember, dutyMethodOfPaymentDefaultWidth)
				.DefaultPosition(5100)
				.ReadOnly(true)
				.CreateColumn();

			// The caption resource is referenced as VatMethodofPaymentColumnCaption, with a
			// lowercase "of", and must be used exactly as declared. At position 5200 this is the
			// rightmost column by default.
			var vatMethodOfPaymentDataMember = Utilities.GetMemberName<TransitionalRow>(x => x.VatMethodOfPayment);
			const int vatMethodOfPaymentDefaultWidth = 80;

			GridViewAdapter.AddColumn(Resources.VatMethodofPaymentColumnCaption, vatMethodOfPaymentDataMember, vatMethodOfPaymentDefaultWidth)
				.DefaultPosition(5200)
				.ReadOnly(true)
				.CreateColumn();
		}

		/// <summary>
		/// Sets grid-wide flags on the same adapter that ConfigureColumns filled. None of these
		/// lines refers to a column, so their effect does not depend on which columns were added.
		/// </summary>
		protected override void ConfigureGridSettings()
		{
			// Only a single row can be selected at a time.
			GridViewAdapter.AllowMultipleRowSelect = false;
			GridViewAdapter.ShowBorder = false;
			// The grid as a whole is not read-only, which leaves the per-column ReadOnly(true)
			// calls to decide which fields are marked read-only. Setting this to true would also
			// cover the Use column and the numeric columns left without that call.
			GridViewAdapter.ReadOnly = false;
			// Best-fit options are turned off, so the widths chosen in ConfigureColumns remain the
			// sizing on offer.
			GridViewAdapter.AllowBestFitOptions = false;
			// The context menu is named by this URI string rather than built here.
			GridViewAdapter.ContextMenuUri = "contextMenu://worksheetListContextMenu";
			// New rows are allowed on the down arrow. This pairs with the grid-level ReadOnly
			// being false.
			GridViewAdapter.AllowNewRowOnDownArrow = true;
		}
	}
}
