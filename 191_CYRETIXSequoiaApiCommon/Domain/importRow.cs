using System;

namespace CYRETIX.Sequoia.Api.Common.Domain
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.example/Sequoia/WorksheetRowImport")]
	[System.Xml.Serialization.XmlRootAttribute("importRow", Namespace="cyretix.example/Sequoia/WorksheetRowImport", IsNullable=true)]
	public partial class importRow : IWorksheetRow
	{
		private string lineNumberField;

		private string orderNumberField;

		private string productCodeField;

		private string skuField;

		private string goodsDescriptionField;

		private string commodityCodeField;

		private string originCountryField;

		private decimal? itemGrossMassField;

		private bool itemGrossMassFieldSpecified;

		private string preferenceCodeField;

		private string customsProcedureCodeField;

		private decimal? itemNetMassField;

		private bool itemNetMassFieldSpecified;

		private string quotaOrderNumberField;

		private decimal? quantityField;

		private bool quantityFieldSpecified;

		private string currencyField;

		private decimal? unitPriceField;

		private bool unitPriceFieldSpecified;

		private decimal? totalValueField;

		private bool totalValueFieldSpecified;

		private string valuationMethodCodeField;

		private decimal? itemThirdQuantityField;

		private bool itemThirdQuantityFieldSpecified;

		private string valuationAdjustmentCodeField;

		private decimal? valuationAdjustmentPercentageField;

		private bool valuationAdjustmentPercentageFieldSpecified;

		private decimal? itemStatisticalValueField;

		private bool itemStatisticalValueFieldSpecified;

		private string dutyTypeField;

		private string dutyRateField;

		private string vatRateField;

		private string packagesNumberOfField;

		private string packageKindField;

		private string packagesMarksAndNumbersField;

		private string documentCodeField;

		private string documentReferenceField;

		private string documentStatusField;

		private string documentCode2Field;

		private string documentReference2Field;

		private string documentStatus2Field;

		private string documentCode3Field;

		private string documentReference3Field;

		private string documentStatus3Field;

		private string documentCode4Field;

		private string documentReference4Field;

		private string documentStatus4Field;

		private string documentCode5Field;

		private string documentReference5Field;

		private string documentStatus5Field;

		private string consignorTidField;

		private string consignorNameField;

		private string consignorStreetField;

		private string consignorCityField;

		private string consignorPostCodeField;

		private string consignorCountryField;

		private string consigneeTidField;

		private string consigneeNameField;

		private string consigneeStreetField;

		private string consigneeCityField;

		private string consigneePostCodeField;

		private string consigneeCountryField;

		private string aiStatementCodeField;

		private string aiStatementTextField;

		private string aiStatementCode2Field;

		private string aiStatementText2Field;

		private string aiStatementCode3Field;

		private string aiStatementText3Field;

		private string aiStatementCode4Field;

		private string aiStatementText4Field;

		private string aiStatementCode5Field;

		private string aiStatementText5Field;

		private string previousDocument1ClassField;

		private string previousDocument1TypeField;

		private string previousDocument1ReferenceField;

		private string previousDocument2ClassField;

		private string previousDocument2TypeField;

		private string previousDocument2ReferenceField;

		private string previousDocument3ClassField;

		private string previousDocument3TypeField;

		private string previousDocument3ReferenceField;

		private string commodityAdditionalCodeField;

		private string serialNumberField;

		private string purchaseOrderField;

		private string invoiceNumberField;

		private string customerDefined1Field;

		private string customerDefined2Field;

		private string taxRateOverrideCodeField;

		private decimal? taxAmountField;

		private bool taxAmountFieldSpecified;

		private string vatRateOverrideCodeField;

		private decimal? vatAmountField;

		private bool vatAmountFieldSpecified;

		private string dutyMethodOfPaymentField;

		private string vatMethodOfPaymentField;


		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0, ElementName = "lineNumber")]
		public string LineNumber {
			get {
				return this.lineNumberField;
			}
			set {
				this.lineNumberField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName = "orderNumber")]
		public string OrderNumber {
			get {
				return this.orderNumberField;
			}
			set {
				this.orderNumberField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName = "productCode")]
		public string ProductCode {
			get {
				return this.productCodeField;
			}
			set {
				this.productCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="sku")]
		public string Sku {
			get {
				return this.skuField;
			}
			set {
				this.skuField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=4, ElementName = "goodsDescription")]
		public string GoodsDescription {
			get {
				return this.goodsDescriptionField;
			}
			set {
				this.goodsDescriptionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=5, ElementName = "commodityCode")]
		public string CommodityCode {
			get {
				return this.commodityCodeField;
			}
			set {
				this.commodityCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=6, ElementName = "originCountry")]
		public string OriginCountry {
			get {
				return this.originCountryField;
			}
			set {
				this.originCountryField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=7, ElementName = "itemGrossMass")]
		public decimal? ItemGrossMass {
			get {
				return this.itemGrossMassField;
			}
			set {
				this.itemGrossMassField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool itemGrossMassSpecified {
			get {
				return this.itemGrossMassFieldSpecified;
			}
			set {
				this.itemGrossMassFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeItemGrossMass()
		{
			return ItemGrossMass != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=8, ElementName = "preferenceCode")]
		public string PreferenceCode {
			get {
				return this.preferenceCodeField;
			}
			set {
				this.preferenceCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=9, ElementName = "customsProcedureCode")]
		public string CustomsProcedureCode {
			get {
				return this.customsProcedureCodeField;
			}
			set {
				this.customsProcedureCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=10, ElementName = "itemNetMass")]
		public decimal? ItemNetMass {
			get {
				return this.itemNetMassField;
			}
			set {
				this.itemNetMassField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool itemNetMassSpecified {
			get {
				return this.itemNetMassFieldSpecified;
			}
			set {
				this.itemNetMassFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeItemNetMass()
		{
			return ItemNetMass != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=11, ElementName = "quotaOrderNumber")]
		public string QuotaOrderNumber {
			get {
				return this.quotaOrderNumberField;
			}
			set {
				this.quotaOrderNumberField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=12, ElementName = "quantity")]
		public decimal? Quantity {
			get {
				return this.quantityField;
			}
			set {
				this.quantityField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool quantitySpecified {
			get {
				return this.quantityFieldSpecified;
			}
			set {
				this.quantityFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeQuantity()
		{
			return Quantity != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=13, ElementName = "currency")]
		public string Currency {
			get {
				return this.currencyField;
			}
			set {
				this.currencyField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=14, ElementName = "unitPrice")]
		public decimal? UnitPrice {
			get {
				return this.unitPriceField;
			}
			set {
				this.unitPriceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool unitPriceSpecified {
			get {
				return this.unitPriceFieldSpecified;
			}
			set {
				this.unitPriceFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeUnitPrice()
		{
			return UnitPrice != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=15, ElementName = "totalValue")]
		public decimal? TotalValue {
			get {
				return this.totalValueField;
			}
			set {
				this.totalValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool totalValueSpecified {
			get {
				return this.totalValueFieldSpecified;
			}
			set {
				this.totalValueFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeTotalValueValue()
		{
			return TotalValue != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=16, ElementName = "valuationMethodCode")]
		public string ValuationMethodCode {
			get {
				return this.valuationMethodCodeField;
			}
			set {
				this.valuationMethodCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=17, ElementName = "itemThirdQuantity")]
		public decimal? ItemThirdQuantity {
			get {
				return this.itemThirdQuantityField;
			}
			set {
				this.itemThirdQuantityField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool itemThirdQuantitySpecified {
			get {
				return this.itemThirdQuantityFieldSpecified;
			}
			set {
				this.itemThirdQuantityFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeItemThirdQuantity()
		{
			return ItemThirdQuantity != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=18, ElementName = "valuationAdjustmentCode")]
		public string ValuationAdjustmentCode {
			get {
				return this.valuationAdjustmentCodeField;
			}
			set {
				this.valuationAdjustmentCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=19, ElementName = "valuationAdjustmentPercentage")]
		public decimal? ValuationAdjustmentPercentage {
			get {
				return this.valuationAdjustmentPercentageField;
			}
			set {
				this.valuationAdjustmentPercentageField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool valuationAdjustmentPercentageSpecified {
			get {
				return this.valuationAdjustmentPercentageFieldSpecified;
			}
			set {
				this.valuationAdjustmentPercentageFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeValuationAdjustmentPercentage()
		{
			return ValuationAdjustmentPercentage != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=20, ElementName = "itemStatisticalValue")]
		public decimal? ItemStatisticalValue {
			get {
				return this.itemStatisticalValueField;
			}
			set {
				this.itemStatisticalValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool itemStatisticalValueSpecified {
			get {
				return this.itemStatisticalValueFieldSpecified;
			}
			set {
				this.itemStatisticalValueFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeItemStatisticalValue()
		{
			return ItemStatisticalValue != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=21, ElementName = "dutyType")]
		public string DutyType {
			get {
				return this.dutyTypeField;
			}
			set {
				this.dutyTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=22, ElementName = "dutyRate")]
		public string DutyRate {
			get {
				return this.dutyRateField;
			}
			set {
				this.dutyRateField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=23, ElementName = "vatRate")]
		public string VatRate {
			get {
				return this.vatRateField;
			}
			set {
				this.vatRateField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=24, ElementName = "packagesNumberOf")]
		public string PackagesNumberOf {
			get {
				return this.packagesNumberOfField;
			}
			set {
				this.packagesNumberOfField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=25, ElementName = "packageKind")]
		public string PackageKind {
			get {
				return this.packageKindField;
			}
			set {
				this.packageKindField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=26, ElementName = "packagesMarksAndNumbers")]
		public string PackagesMarksAndNumbers {
			get {
				return this.packagesMarksAndNumbersField;
			}
			set {
				this.packagesMarksAndNumbersField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=27, ElementName = "documentCode")]
		public string DocumentCode {
			get {
				return this.documentCodeField;
			}
			set {
				this.documentCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=28, ElementName = "documentReference")]
		public string DocumentReference {
			get {
				return this.documentReferenceField;
			}
			set {
				this.documentReferenceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=29, ElementName = "documentStatus")]
		public string DocumentStatus {
			get {
				return this.documentStatusField;
			}
			set {
				this.documentStatusField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=30,ElementName="documentCode2")]
		public string DocumentCode2 {
			get {
				return this.documentCode2Field;
			}
			set {
				this.documentCode2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=31, ElementName = "documentReference2")]
		public string DocumentReference2 {
			get {
				return this.documentReference2Field;
			}
			set {
				this.documentReference2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=32, ElementName = "documentStatus2")]
		public string DocumentStatus2 {
			get {
				return this.documentStatus2Field;
			}
			set {
				this.documentStatus2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=33, ElementName = "documentCode3")]
		public string DocumentCode3 {
			get {
				return this.documentCode3Field;
			}
			set {
				this.documentCode3Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=34, ElementName = "documentReference3")]
		public string DocumentReference3 {
			get {
				return this.documentReference3Field;
			}
			set {
				this.documentReference3Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=35, ElementName = "documentStatus3")]
		public string DocumentStatus3 {
			get {
				return this.documentStatus3Field;
			}
			set {
				this.documentStatus3Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=36, ElementName = "documentCode4")]
		public string DocumentCode4 {
			get {
				return this.documentCode4Field;
			}
			set {
				this.documentCode4Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=37, ElementName = "documentReference4")]
		public string DocumentReference4 {
			get {
				return this.documentReference4Field;
			}
			set {
				this.documentReference4Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=38, ElementName = "documentStatus4")]
		public string DocumentStatus4 {
			get {
				return this.documentStatus4Field;
			}
			set {
				this.documentStatus4Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=39, ElementName = "documentCode5")]
		public string DocumentCode5 {
			get {
				return this.documentCode5Field;
			}
			set {
				this.documentCode5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=40, ElementName = "documentReference5")]
		public string DocumentReference5 {
			get {
				return this.documentReference5Field;
			}
			set {
				this.documentReference5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=41, ElementName = "documentStatus5")]
		public string DocumentStatus5 {
			get {
				return this.documentStatus5Field;
			}
			set {
				this.documentStatus5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=42, ElementName = "consignorTid")]
		public string ConsignorTid {
			get {
				return this.consignorTidField;
			}
			set {
				this.consignorTidField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=43, ElementName = "consignorName")]
		public string ConsignorName {
			get {
				return this.consignorNameField;
			}
			set {
				this.consignorNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=44, ElementName = "consignorStreet")]
		public string ConsignorStreet {
			get {
				return this.consignorStreetField;
			}
			set {
				this.consignorStreetField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=45, ElementName = "consignorCity")]
		public string ConsignorCity {
			get {
				return this.consignorCityField;
			}
			set {
				this.consignorCityField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=46, ElementName = "consignorPostCode")]
		public string ConsignorPostCode {
			get {
				return this.consignorPostCodeField;
			}
			set {
				this.consignorPostCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=47, ElementName = "consignorCountry")]
		public string ConsignorCountry {
			get {
				return this.consignorCountryField;
			}
			set {
				this.consignorCountryField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=48, ElementName = "consigneeTid")]
		public string ConsigneeTid {
			get {
				return this.consigneeTidField;
			}
			set {
				this.consigneeTidField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=49, ElementName = "consigneeName")]
		public string ConsigneeName {
			get {
				return this.consigneeNameField;
			}
			set {
				this.consigneeNameField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=50, ElementName = "consigneeStreet")]
		public string ConsigneeStreet {
			get {
				return this.consigneeStreetField;
			}
			set {
				this.consigneeStreetField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=51, ElementName = "consigneeCity")]
		public string ConsigneeCity {
			get {
				return this.consigneeCityField;
			}
			set {
				this.consigneeCityField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=52, ElementName = "consigneePostCode")]
		public string ConsigneePostCode {
			get {
				return this.consigneePostCodeField;
			}
			set {
				this.consigneePostCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=53, ElementName = "consigneeCountry")]
		public string ConsigneeCountry {
			get {
				return this.consigneeCountryField;
			}
			set {
				this.consigneeCountryField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=54, ElementName = "aiStatementCode")]
		public string AiStatementCode {
			get {
				return this.aiStatementCodeField;
			}
			set {
				this.aiStatementCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=55, ElementName = "aiStatementText")]
		public string AiStatementText {
			get {
				return this.aiStatementTextField;
			}
			set {
				this.aiStatementTextField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=56, ElementName = "aiStatementCode2")]
		public string AiStatementCode2 {
			get {
				return this.aiStatementCode2Field;
			}
			set {
				this.aiStatementCode2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=57, ElementName = "aiStatementText2")]
		public string AiStatementText2 {
			get {
				return this.aiStatementText2Field;
			}
			set {
				this.aiStatementText2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=58, ElementName = "aiStatementCode3")]
		public string AiStatementCode3 {
			get {
				return this.aiStatementCode3Field;
			}
			set {
				this.aiStatementCode3Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=59, ElementName = "aiStatementText3")]
		public string AiStatementText3 {
			get {
				return this.aiStatementText3Field;
			}
			set {
				this.aiStatementText3Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=60, ElementName = "aiStatementCode4")]
		public string AiStatementCode4 {
			get {
				return this.aiStatementCode4Field;
			}
			set {
				this.aiStatementCode4Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=61, ElementName = "aiStatementText4")]
		public string AiStatementText4 {
			get {
				return this.aiStatementText4Field;
			}
			set {
				this.aiStatementText4Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=62, ElementName = "aiStatementCode5")]
		public string AiStatementCode5 {
			get {
				return this.aiStatementCode5Field;
			}
			set {
				this.aiStatementCode5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=63, ElementName = "aiStatementText5")]
		public string AiStatementText5 {
			get {
				return this.aiStatementText5Field;
			}
			set {
				this.aiStatementText5Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=64, ElementName = "previousDocument1Class")]
		public string PreviousDocument1Class {
			get {
				return this.previousDocument1ClassField;
			}
			set {
				this.previousDocument1ClassField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=65, ElementName = "previousDocument1Type")]
		public string PreviousDocument1Type {
			get {
				return this.previousDocument1TypeField;
			}
			set {
				this.previousDocument1TypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=66, ElementName = "previousDocument1Reference")]
		public string PreviousDocument1Reference {
			get {
				return this.previousDocument1ReferenceField;
			}
			set {
				this.previousDocument1ReferenceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=67, ElementName = "previousDocument2Class")]
		public string PreviousDocument2Class {
			get {
				return this.previousDocument2ClassField;
			}
			set {
				this.previousDocument2ClassField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=68, ElementName = "previousDocument2Type")]
		public string PreviousDocument2Type {
			get {
				return this.previousDocument2TypeField;
			}
			set {
				this.previousDocument2TypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=69, ElementName = "previousDocument2Reference")]
		public string PreviousDocument2Reference {
			get {
				return this.previousDocument2ReferenceField;
			}
			set {
				this.previousDocument2ReferenceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=70, ElementName = "previousDocument3Class")]
		public string PreviousDocument3Class {
			get {
				return this.previousDocument3ClassField;
			}
			set {
				this.previousDocument3ClassField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=71, ElementName = "previousDocument3Type")]
		public string PreviousDocument3Type {
			get {
				return this.previousDocument3TypeField;
			}
			set {
				this.previousDocument3TypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=72, ElementName = "previousDocument3Reference")]
		public string PreviousDocument3Reference {
			get {
				return this.previousDocument3ReferenceField;
			}
			set {
				this.previousDocument3ReferenceField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=73, ElementName = "commodityAdditionalCode")]
		public string CommodityAdditionalCode {
			get {
				return this.commodityAdditionalCodeField;
			}
			set {
				this.commodityAdditionalCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=74, ElementName = "serialNumber")]
		public string SerialNumber {
			get {
				return this.serialNumberField;
			}
			set {
				this.serialNumberField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=75, ElementName = "purchaseOrder")]
		public string PurchaseOrder {
			get {
				return this.purchaseOrderField;
			}
			set {
				this.purchaseOrderField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=76, ElementName = "invoiceNumber")]
		public string InvoiceNumber {
			get {
				return this.invoiceNumberField;
			}
			set {
				this.invoiceNumberField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=77, ElementName = "customerDefined1")]
		public string CustomerDefined1 {
			get {
				return this.customerDefined1Field;
			}
			set {
				this.customerDefined1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=78, ElementName = "customerDefined2")]
		public string CustomerDefined2 {
			get {
				return this.customerDefined2Field;
			}
			set {
				this.customerDefined2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=79, ElementName = "taxRateOverrideCode")]
		public string TaxRateOverrideCode {
			get {
				return this.taxRateOverrideCodeField;
			}
			set {
				this.taxRateOverrideCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=80, ElementName = "taxAmount")]
		public decimal? TaxAmount {
			get {
				return this.taxAmountField;
			}
			set {
				this.taxAmountField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool taxAmountSpecified {
			get {
				return this.taxAmountFieldSpecified;
			}
			set {
				this.taxAmountFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeTaxAmount()
		{
			return TaxAmount != null;
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=81, ElementName = "vatRateOverrideCode")]
		public string VatRateOverrideCode {
			get {
				return this.vatRateOverrideCodeField;
			}
			set {
				this.vatRateOverrideCodeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=82, ElementName = "vatAmount")]
		public decimal? VatAmount {
			get {
				return this.vatAmountField;
			}
			set {
				this.vatAmountField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=83, ElementName = "dutyMethodOfPayment")]
		public string dutyMethodOfPayment {
			get {
				return this.dutyMethodOfPaymentField;
			}
			set {
				this.dutyMethodOfPaymentField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(Order=84, ElementName = "vatMethodOfPayment")]
		public string vatMethodOfPayment {
			get {
				return this.vatMethodOfPaymentField;
			}
			set {
				this.vatMethodOfPaymentField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool vatAmountSpecified {
			get {
				return this.vatAmountFieldSpecified;
			}
			set {
				this.vatAmountFieldSpecified = value;
			}
		}
		
		public bool ShouldSerializeVatAmount()
		{
			return VatAmount != null;
		}
		
		public bool ShouldSerializeTotalValue()
		{
			return TotalValue != null;
		}
	}
}
