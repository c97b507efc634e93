namespace CYRETIX.Sequoia.Api.Common.Domain
{
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2102.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetRowExport")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/WorksheetRowExport", IsNullable=true)]
    public class exportRow : IWorksheetRow
    {
        
        private string lineNumberField;
        
        private string orderNumberField;
        
        private string productCodeField;
        
        private string skuField;
        
        private string destinationCountryField;
        
        private string dispatchCountryField;
        
        private string goodsDescriptionField;
        
        private string commodityCodeField;
        
        private string originCountryField;
        
        private System.Nullable<decimal> itemGrossMassField;

        private bool itemGrossMassFieldSpecified;
        
        private string customsProcedureCodeField;
        
        private System.Nullable<decimal> itemNetMassField;

        private bool itemNetMassFieldSpecified;
        
        private System.Nullable<decimal> quantityField;

        private bool quantityFieldSpecified;
        
        private string currencyField;
        
        private System.Nullable<decimal> unitPriceField;

        private bool unitPriceFieldSpecified;
        
        private System.Nullable<decimal> itemThirdQuantityField;

        private bool itemThirdQuantityFieldSpecified;
        
        private System.Nullable<decimal> itemStatisticalValueField;

        private bool itemStatisticalValueFieldSpecified;
        
        private string unDangerousGoodsCodeField;
        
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0, ElementName="lineNumber")]
        public string LineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="orderNumber", Order=1)]
        public string OrderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="productCode")]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="sku")]
        public string Sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="destinationCountry", Order=4)]
        public string DestinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="dispatchCountry", Order=5)]
        public string DispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="goodsDescription", Order=6)]
        public string GoodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="commodityCode", Order=7)]
        public string CommodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="originCountry", Order=8)]
        public string OriginCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="itemGrossMass", Order=9)]
        public System.Nullable<decimal> ItemGrossMass {
            get {
                return this.itemGrossMassField;
            }
            set {
                this.itemGrossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemGrossMassSpecified {
            get {
                return this.itemGrossMassFieldSpecified;
            }
            set {
                this.itemGrossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="customsProcedureCode", Order=10)]
        public string CustomsProcedureCode {
            get {
                return this.customsProcedureCodeField;
            }
            set {
                this.customsProcedureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="itemNetMass", Order=11)]
        public System.Nullable<decimal> ItemNetMass {
            get {
                return this.itemNetMassField;
            }
            set {
                this.itemNetMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemNetMassSpecified {
            get {
                return this.itemNetMassFieldSpecified;
            }
            set {
                this.itemNetMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="quantity", Order=12)]
        public System.Nullable<decimal> Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="currency", Order=13)]
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="unitPrice", Order=14)]
        public System.Nullable<decimal> UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unitPriceSpecified {
            get {
                return this.unitPriceFieldSpecified;
            }
            set {
                this.unitPriceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="itemThirdQuantity", Order=15)]
        public System.Nullable<decimal> ItemThirdQuantity {
            get {
                return this.itemThirdQuantityField;
            }
            set {
                this.itemThirdQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemThirdQuantitySpecified {
            get {
                return this.itemThirdQuantityFieldSpecified;
            }
            set {
                this.itemThirdQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="itemStatisticalValue", Order=16)]
        public System.Nullable<decimal> ItemStatisticalValue {
            get {
                return this.itemStatisticalValueField;
            }
            set {
                this.itemStatisticalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemStatisticalValueSpecified {
            get {
                return this.itemStatisticalValueFieldSpecified;
            }
            set {
                this.itemStatisticalValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="unDangerousGoodsCode", Order=17)]
        public string UnDangerousGoodsCode {
            get {
                return this.unDangerousGoodsCodeField;
            }
            set {
                this.unDangerousGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", ElementName="packagesNumberOf", Order=18)]
        public string PackagesNumberOf {
            get {
                return this.packagesNumberOfField;
            }
            set {
                this.packagesNumberOfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="packageKind", Order=19)]
        public string PackageKind {
            get {
                return this.packageKindField;
            }
            set {
                this.packageKindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="packagesMarksAndNumbers", Order=20)]
        public string PackagesMarksAndNumbers {
            get {
                return this.packagesMarksAndNumbersField;
            }
            set {
                this.packagesMarksAndNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentCode", Order=21)]
        public string DocumentCode {
            get {
                return this.documentCodeField;
            }
            set {
                this.documentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentReference", Order=22)]
        public string DocumentReference {
            get {
                return this.documentReferenceField;
            }
            set {
                this.documentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentStatus", Order=23)]
        public string DocumentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentCode2", Order=24)]
        public string DocumentCode2 {
            get {
                return this.documentCode2Field;
            }
            set {
                this.documentCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentReference2", Order=25)]
        public string DocumentReference2 {
            get {
                return this.documentReference2Field;
            }
            set {
                this.documentReference2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentStatus2", Order=26)]
        public string DocumentStatus2 {
            get {
                return this.documentStatus2Field;
            }
            set {
                this.documentStatus2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentCode3", Order=27)]
        public string DocumentCode3 {
            get {
                return this.documentCode3Field;
            }
            set {
                this.documentCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentReference3", Order=28)]
        public string DocumentReference3 {
            get {
                return this.documentReference3Field;
            }
            set {
                this.documentReference3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentStatus3", Order=29)]
        public string DocumentStatus3 {
            get {
                return this.documentStatus3Field;
            }
            set {
                this.documentStatus3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentCode4", Order=30)]
        public string DocumentCode4 {
            get {
                return this.documentCode4Field;
            }
            set {
                this.documentCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentReference4", Order=31)]
        public string DocumentReference4 {
            get {
                return this.documentReference4Field;
            }
            set {
                this.documentReference4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentStatus4", Order=32)]
        public string DocumentStatus4 {
            get {
                return this.documentStatus4Field;
            }
            set {
                this.documentStatus4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentCode5", Order=33)]
        public string DocumentCode5 {
            get {
                return this.documentCode5Field;
            }
            set {
                this.documentCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentReference5", Order=34)]
        public string DocumentReference5 {
            get {
                return this.documentReference5Field;
            }
            set {
                this.documentReference5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="documentStatus5", Order=35)]
        public string DocumentStatus5 {
            get {
                return this.documentStatus5Field;
            }
            set {
                this.documentStatus5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorTid", Order=36)]
        public string ConsignorTid {
            get {
                return this.consignorTidField;
            }
            set {
                this.consignorTidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorName", Order=37)]
        public string ConsignorName {
            get {
                return this.consignorNameField;
            }
            set {
                this.consignorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorStreet", Order=38)]
        public string ConsignorStreet {
            get {
                return this.consignorStreetField;
            }
            set {
                this.consignorStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorCity", Order=39)]
        public string ConsignorCity {
            get {
                return this.consignorCityField;
            }
            set {
                this.consignorCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorPostCode", Order=40)]
        public string ConsignorPostCode {
            get {
                return this.consignorPostCodeField;
            }
            set {
                this.consignorPostCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consignorCountry", Order=41)]
        public string ConsignorCountry {
            get {
                return this.consignorCountryField;
            }
            set {
                this.consignorCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneeTid", Order=42)]
        public string ConsigneeTid {
            get {
                return this.consigneeTidField;
            }
            set {
                this.consigneeTidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneeName", Order=43)]
        public string ConsigneeName {
            get {
                return this.consigneeNameField;
            }
            set {
                this.consigneeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneeStreet", Order=44)]
        public string ConsigneeStreet {
            get {
                return this.consigneeStreetField;
            }
            set {
                this.consigneeStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneeCity", Order=45)]
        public string ConsigneeCity {
            get {
                return this.consigneeCityField;
            }
            set {
                this.consigneeCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneePostCode", Order=46)]
        public string ConsigneePostCode {
            get {
                return this.consigneePostCodeField;
            }
            set {
                this.consigneePostCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="consigneeCountry", Order=47)]
        public string ConsigneeCountry {
            get {
                return this.consigneeCountryField;
            }
            set {
                this.consigneeCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementCode", Order=48)]
        public string AiStatementCode {
            get {
                return this.aiStatementCodeField;
            }
            set {
                this.aiStatementCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementText", Order=49)]
        public string AiStatementText {
            get {
                return this.aiStatementTextField;
            }
            set {
                this.aiStatementTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementCode2", Order=50)]
        public string AiStatementCode2 {
            get {
                return this.aiStatementCode2Field;
            }
            set {
                this.aiStatementCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementText2", Order=51)]
        public string AiStatementText2 {
            get {
                return this.aiStatementText2Field;
            }
            set {
                this.aiStatementText2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementCode3", Order=52)]
        public string AiStatementCode3 {
            get {
                return this.aiStatementCode3Field;
            }
            set {
                this.aiStatementCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementText3", Order=53)]
        public string AiStatementText3 {
            get {
                return this.aiStatementText3Field;
            }
            set {
                this.aiStatementText3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementCode4", Order=54)]
        public string AiStatementCode4 {
            get {
                return this.aiStatementCode4Field;
            }
            set {
                this.aiStatementCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementText4", Order=55)]
        public string AiStatementText4 {
            get {
                return this.aiStatementText4Field;
            }
            set {
                this.aiStatementText4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementCode5", Order=56)]
        public string AiStatementCode5 {
            get {
                return this.aiStatementCode5Field;
            }
            set {
                this.aiStatementCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="aiStatementText5", Order=57)]
        public string AiStatementText5 {
            get {
                return this.aiStatementText5Field;
            }
            set {
                this.aiStatementText5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument1Class", Order=58)]
        public string PreviousDocument1Class {
            get {
                return this.previousDocument1ClassField;
            }
            set {
                this.previousDocument1ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument1Type", Order=59)]
        public string PreviousDocument1Type {
            get {
                return this.previousDocument1TypeField;
            }
            set {
                this.previousDocument1TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument1Reference", Order=60)]
        public string PreviousDocument1Reference {
            get {
                return this.previousDocument1ReferenceField;
            }
            set {
                this.previousDocument1ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument2Class", Order=61)]
        public string PreviousDocument2Class {
            get {
                return this.previousDocument2ClassField;
            }
            set {
                this.previousDocument2ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument2Type", Order=62)]
        public string PreviousDocument2Type {
            get {
                return this.previousDocument2TypeField;
            }
            set {
                this.previousDocument2TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument2Reference", Order=63)]
        public string PreviousDocument2Reference {
            get {
                return this.previousDocument2ReferenceField;
            }
            set {
                this.previousDocument2ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument3Class", Order=64)]
        public string PreviousDocument3Class {
            get {
                return this.previousDocument3ClassField;
            }
            set {
                this.previousDocument3ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument3Type", Order=65)]
        public string PreviousDocument3Type {
            get {
                return this.previousDocument3TypeField;
            }
            set {
                this.previousDocument3TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="previousDocument3Reference", Order=66)]
        public string PreviousDocument3Reference {
            get {
                return this.previousDocument3ReferenceField;
            }
            set {
                this.previousDocument3ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="commodityAdditionalCode", Order=67)]
        public string CommodityAdditionalCode {
            get {
                return this.commodityAdditionalCodeField;
            }
            set {
                this.commodityAdditionalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="serialNumber", Order=68)]
        public string SerialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="purchaseOrder", Order=69)]
        public string PurchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="invoiceNumber", Order=70)]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="customerDefined1", Order=71)]
        public string CustomerDefined1 {
            get {
                return this.customerDefined1Field;
            }
            set {
                this.customerDefined1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="customerDefined2", Order=72)]
        public string CustomerDefined2 {
            get {
                return this.customerDefined2Field;
            }
            set {
                this.customerDefined2Field = value;
            }
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeItemGrossMass() {
            return this.ItemGrossMass != null;
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeItemNetMass() {
            return this.ItemNetMass != null;
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeQuantity() {
            return this.Quantity != null;
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeUnitPrice() {
            return this.UnitPrice != null;
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeItemThirdQuantity() {
            return this.ItemThirdQuantity != null;
        }

        // Conditionally indicates if the property should be serialised
        public bool ShouldSerializeItemStatisticalValue() {
            return this.ItemStatisticalValue != null;
        }
    }
}
