namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class shipment {
        
        private string shipmentTypeField;
        
        private string shipmentCategoryField;
        
        private string shipmentReferenceField;
        
        private unLocation originPortField;
        
        private unLocation destinationPortField;
        
        private account consignorField;
        
        private account consigneeField;
        
        private object itemField;
        
        private System.DateTime shipmentDateField;
        
        private bool shipmentDateFieldSpecified;
        
        private string packagesField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private string goodsDescriptionField;
        
        private string masterField;
        
        private string houseField;
        
        private string masterUcrField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string shipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string shipmentCategory {
            get {
                return this.shipmentCategoryField;
            }
            set {
                this.shipmentCategoryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string shipmentReference {
            get {
                return this.shipmentReferenceField;
            }
            set {
                this.shipmentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public unLocation originPort {
            get {
                return this.originPortField;
            }
            set {
                this.originPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public unLocation destinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public account consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public account consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("air", typeof(airShipment), Order=7)]
        [System.Xml.Serialization.XmlElementAttribute("ocean", typeof(oceanShipment), Order=7)]
        [System.Xml.Serialization.XmlElementAttribute("road", typeof(roadShipment), Order=7)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public System.DateTime shipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipmentDateSpecified {
            get {
                return this.shipmentDateFieldSpecified;
            }
            set {
                this.shipmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=9)]
        public string packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossWeightSpecified {
            get {
                return this.grossWeightFieldSpecified;
            }
            set {
                this.grossWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string master {
            get {
                return this.masterField;
            }
            set {
                this.masterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string house {
            get {
                return this.houseField;
            }
            set {
                this.houseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string masterUcr {
            get {
                return this.masterUcrField;
            }
            set {
                this.masterUcrField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class unLocation {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("iataPortCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("oceanPortCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class exportRow {
        
        private string lineNumberField;
        
        private string orderNumberField;
        
        private string productCodeField;
        
        private string skuField;
        
        private string destinationCountryField;
        
        private string dispatchCountryField;
        
        private string goodsDescriptionField;
        
        private string commodityCodeField;
        
        private string originCountryField;
        
        private double itemGrossMassField;
        
        private bool itemGrossMassFieldSpecified;
        
        private string customsProcedureCodeField;
        
        private double itemNetMassField;
        
        private bool itemNetMassFieldSpecified;
        
        private double quantityField;
        
        private bool quantityFieldSpecified;
        
        private string currencyField;
        
        private double unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private double itemThirdQuantityField;
        
        private bool itemThirdQuantityFieldSpecified;
        
        private double itemStatisticalValueField;
        
        private bool itemStatisticalValueFieldSpecified;
        
        private string unDangerousGoodsCodeField;
        
        private string packagesNumberOfField;
        
        private string packageKindField;
        
        private string packagesMarksAndNumbersField;
        
        private string documentCodeField;
        
        private string documentReferenceField;
        
        private string documentStatusField;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public double itemGrossMass {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string customsProcedureCode {
            get {
                return this.customsProcedureCodeField;
            }
            set {
                this.customsProcedureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double itemNetMass {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double quantity {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double unitPrice {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public double itemThirdQuantity {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double itemStatisticalValue {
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string unDangerousGoodsCode {
            get {
                return this.unDangerousGoodsCodeField;
            }
            set {
                this.unDangerousGoodsCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=18)]
        public string packagesNumberOf {
            get {
                return this.packagesNumberOfField;
            }
            set {
                this.packagesNumberOfField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string packageKind {
            get {
                return this.packageKindField;
            }
            set {
                this.packageKindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string packagesMarksAndNumbers {
            get {
                return this.packagesMarksAndNumbersField;
            }
            set {
                this.packagesMarksAndNumbersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string documentCode {
            get {
                return this.documentCodeField;
            }
            set {
                this.documentCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string documentReference {
            get {
                return this.documentReferenceField;
            }
            set {
                this.documentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string documentStatus {
            get {
                return this.documentStatusField;
            }
            set {
                this.documentStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string consignorTid {
            get {
                return this.consignorTidField;
            }
            set {
                this.consignorTidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string consignorName {
            get {
                return this.consignorNameField;
            }
            set {
                this.consignorNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string consignorStreet {
            get {
                return this.consignorStreetField;
            }
            set {
                this.consignorStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string consignorCity {
            get {
                return this.consignorCityField;
            }
            set {
                this.consignorCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string consignorPostCode {
            get {
                return this.consignorPostCodeField;
            }
            set {
                this.consignorPostCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string consignorCountry {
            get {
                return this.consignorCountryField;
            }
            set {
                this.consignorCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string consigneeTid {
            get {
                return this.consigneeTidField;
            }
            set {
                this.consigneeTidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string consigneeName {
            get {
                return this.consigneeNameField;
            }
            set {
                this.consigneeNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string consigneeStreet {
            get {
                return this.consigneeStreetField;
            }
            set {
                this.consigneeStreetField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string consigneeCity {
            get {
                return this.consigneeCityField;
            }
            set {
                this.consigneeCityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string consigneePostCode {
            get {
                return this.consigneePostCodeField;
            }
            set {
                this.consigneePostCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string consigneeCountry {
            get {
                return this.consigneeCountryField;
            }
            set {
                this.consigneeCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string aiStatementCode {
            get {
                return this.aiStatementCodeField;
            }
            set {
                this.aiStatementCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string aiStatementText {
            get {
                return this.aiStatementTextField;
            }
            set {
                this.aiStatementTextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string aiStatementCode2 {
            get {
                return this.aiStatementCode2Field;
            }
            set {
                this.aiStatementCode2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public string aiStatementText2 {
            get {
                return this.aiStatementText2Field;
            }
            set {
                this.aiStatementText2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string aiStatementCode3 {
            get {
                return this.aiStatementCode3Field;
            }
            set {
                this.aiStatementCode3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=41)]
        public string aiStatementText3 {
            get {
                return this.aiStatementText3Field;
            }
            set {
                this.aiStatementText3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=42)]
        public string aiStatementCode4 {
            get {
                return this.aiStatementCode4Field;
            }
            set {
                this.aiStatementCode4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=43)]
        public string aiStatementText4 {
            get {
                return this.aiStatementText4Field;
            }
            set {
                this.aiStatementText4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=44)]
        public string aiStatementCode5 {
            get {
                return this.aiStatementCode5Field;
            }
            set {
                this.aiStatementCode5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=45)]
        public string aiStatementText5 {
            get {
                return this.aiStatementText5Field;
            }
            set {
                this.aiStatementText5Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=46)]
        public string previousDocument1Class {
            get {
                return this.previousDocument1ClassField;
            }
            set {
                this.previousDocument1ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=47)]
        public string previousDocument1Type {
            get {
                return this.previousDocument1TypeField;
            }
            set {
                this.previousDocument1TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=48)]
        public string previousDocument1Reference {
            get {
                return this.previousDocument1ReferenceField;
            }
            set {
                this.previousDocument1ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=49)]
        public string previousDocument2Class {
            get {
                return this.previousDocument2ClassField;
            }
            set {
                this.previousDocument2ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=50)]
        public string previousDocument2Type {
            get {
                return this.previousDocument2TypeField;
            }
            set {
                this.previousDocument2TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=51)]
        public string previousDocument2Reference {
            get {
                return this.previousDocument2ReferenceField;
            }
            set {
                this.previousDocument2ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=52)]
        public string previousDocument3Class {
            get {
                return this.previousDocument3ClassField;
            }
            set {
                this.previousDocument3ClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=53)]
        public string previousDocument3Type {
            get {
                return this.previousDocument3TypeField;
            }
            set {
                this.previousDocument3TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=54)]
        public string previousDocument3Reference {
            get {
                return this.previousDocument3ReferenceField;
            }
            set {
                this.previousDocument3ReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=55)]
        public string commodityAdditionalCode {
            get {
                return this.commodityAdditionalCodeField;
            }
            set {
                this.commodityAdditionalCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=56)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=57)]
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=58)]
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=59)]
        public string customerDefined1 {
            get {
                return this.customerDefined1Field;
            }
            set {
                this.customerDefined1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=60)]
        public string customerDefined2 {
            get {
                return this.customerDefined2Field;
            }
            set {
                this.customerDefined2Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class accountIdentityType {
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        [System.Xml.Serialization.XmlElementAttribute("accountNumber", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("shortCode", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class worksheet {
        
        private worksheetWorksheetType worksheetTypeField;
        
        private string worksheetReferenceField;
        
        private int worksheetStatusField;
        
        private bool worksheetStatusFieldSpecified;
        
        private accountIdentityType customerField;
        
        private string invoiceNumberField;
        
        private string purchaseOrderNumberField;
        
        private System.DateTime shipmentDateField;
        
        private bool shipmentDateFieldSpecified;
        
        private string shipmentMasterField;
        
        private string shipmentHouseField;
        
        private System.DateTime finalisedField;
        
        private bool finalisedFieldSpecified;
        
        private string transportIdentityField;
        
        private string sourceDataLocationField;
        
        private string incoTermField;
        
        private string incoTermLocationField;
        
        private string warehouseIdentityField;
        
        private string warehouseSiteField;
        
        private string supplierShortCodeField;
        
        private bool ignoreProductCatalogueField;
        
        private bool ignoreProductCatalogueFieldSpecified;
        
        private System.Collections.Generic.List<exportRow> exportWorksheetRowField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public worksheetWorksheetType worksheetType {
            get {
                return this.worksheetTypeField;
            }
            set {
                this.worksheetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string worksheetReference {
            get {
                return this.worksheetReferenceField;
            }
            set {
                this.worksheetReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int worksheetStatus {
            get {
                return this.worksheetStatusField;
            }
            set {
                this.worksheetStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool worksheetStatusSpecified {
            get {
                return this.worksheetStatusFieldSpecified;
            }
            set {
                this.worksheetStatusFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public accountIdentityType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string purchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public System.DateTime shipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipmentDateSpecified {
            get {
                return this.shipmentDateFieldSpecified;
            }
            set {
                this.shipmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string shipmentMaster {
            get {
                return this.shipmentMasterField;
            }
            set {
                this.shipmentMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string shipmentHouse {
            get {
                return this.shipmentHouseField;
            }
            set {
                this.shipmentHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public System.DateTime finalised {
            get {
                return this.finalisedField;
            }
            set {
                this.finalisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalisedSpecified {
            get {
                return this.finalisedFieldSpecified;
            }
            set {
                this.finalisedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string transportIdentity {
            get {
                return this.transportIdentityField;
            }
            set {
                this.transportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string sourceDataLocation {
            get {
                return this.sourceDataLocationField;
            }
            set {
                this.sourceDataLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string incoTerm {
            get {
                return this.incoTermField;
            }
            set {
                this.incoTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string incoTermLocation {
            get {
                return this.incoTermLocationField;
            }
            set {
                this.incoTermLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string warehouseSite {
            get {
                return this.warehouseSiteField;
            }
            set {
                this.warehouseSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string supplierShortCode {
            get {
                return this.supplierShortCodeField;
            }
            set {
                this.supplierShortCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool ignoreProductCatalogue {
            get {
                return this.ignoreProductCatalogueField;
            }
            set {
                this.ignoreProductCatalogueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreProductCatalogueSpecified {
            get {
                return this.ignoreProductCatalogueFieldSpecified;
            }
            set {
                this.ignoreProductCatalogueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exportWorksheetRow", Order=18)]
        public System.Collections.Generic.List<exportRow> exportWorksheetRow {
            get {
                return this.exportWorksheetRowField;
            }
            set {
                this.exportWorksheetRowField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class container {
        
        private string numberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class package {
        
        private string kindField;
        
        private string numberOfPackagesField;
        
        private string marksField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string kind {
            get {
                return this.kindField;
            }
            set {
                this.kindField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string numberOfPackages {
            get {
                return this.numberOfPackagesField;
            }
            set {
                this.numberOfPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string marks {
            get {
                return this.marksField;
            }
            set {
                this.marksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class previousDocument {
        
        private string documentClassField;
        
        private string typeField;
        
        private string referenceField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string documentClass {
            get {
                return this.documentClassField;
            }
            set {
                this.documentClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
    }
}
