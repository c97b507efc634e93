namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportWorksheetRow")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportWorksheetRow", IsNullable=true)]
    public class cdsWorksheetImportRow {
        
        private string lineNumberField;
        
        private string orderNumberField;
        
        private string productCodeField;
        
        private string skuField;
        
        private string serialNumberField;
        
        private string purchaseOrderField;
        
        private string invoiceNumberField;
        
        private string commodityCodeField;
        
        private System.Collections.Generic.List<string> additionalCommodityCodesField;
        
        private string procedureCodeField;
        
        private System.Collections.Generic.List<string> additionalProcedureCodesField;
        
        private string goodsDescriptionField;
        
        private string cusCodeField;
        
        private cdsWorksheetImportRowOrigin originField;
        
        private string preferenceField;
        
        private string quotaField;
        
        private double quantityField;
        
        private bool quantityFieldSpecified;
        
        private string currencyField;
        
        private double unitPriceField;
        
        private bool unitPriceFieldSpecified;
        
        private double totalValueField;
        
        private bool totalValueFieldSpecified;
        
        private double statisticalValueField;
        
        private bool statisticalValueFieldSpecified;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private string valuationMethodField;
        
        private string valuationIndicatorsField;

        private string dispatchCountryField;

        private string destinationCountryField;

        private string natureOfTransactionField;

        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType exporterField;

        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType sellerField;

        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType buyerField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.taxline> taxlinesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.package> packagesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.previousDocument> previousDocumentsField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.documentAndCertificate> documentsAndCertificatesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionOrDeduction> additionsAndDeductionsField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionalInformation> aiStatementsField;
        
        private System.Collections.Generic.List<cdsWorksheetImportRowCustomerDefinedData> customerDefinedValuesField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.fiscalReference> fiscalReferencesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.supplyChainActor> supplyChainActorsField;

        private System.Collections.Generic.List<string> containersField;
        
        public cdsWorksheetImportRow() {
            this.containersField = new System.Collections.Generic.List<string>();
            this.supplyChainActorsField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.supplyChainActor>();
            this.fiscalReferencesField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.fiscalReference>();
            this.customerDefinedValuesField = new System.Collections.Generic.List<cdsWorksheetImportRowCustomerDefinedData>();
            this.aiStatementsField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionalInformation>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionOrDeduction>();
            this.documentsAndCertificatesField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.documentAndCertificate>();
            this.previousDocumentsField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.previousDocument>();
            this.packagesField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.package>();
            this.taxlinesField = new System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.taxline>();
            this.buyerField = new CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType();
            this.sellerField = new CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType();
            this.exporterField = new CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType();
            this.originField = new cdsWorksheetImportRowOrigin();
            this.additionalProcedureCodesField = new System.Collections.Generic.List<string>();
            this.additionalCommodityCodesField = new System.Collections.Generic.List<string>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string lineNumber {
            get {
                return this.lineNumberField;
            }
            set {
                this.lineNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string orderNumber {
            get {
                return this.orderNumberField;
            }
            set {
                this.orderNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string productCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string sku {
            get {
                return this.skuField;
            }
            set {
                this.skuField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string serialNumber {
            get {
                return this.serialNumberField;
            }
            set {
                this.serialNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string purchaseOrder {
            get {
                return this.purchaseOrderField;
            }
            set {
                this.purchaseOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalCommodityCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalCommodityCodes {
            get {
                return this.additionalCommodityCodesField;
            }
            set {
                this.additionalCommodityCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string procedureCode {
            get {
                return this.procedureCodeField;
            }
            set {
                this.procedureCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalProcedureCodes {
            get {
                return this.additionalProcedureCodesField;
            }
            set {
                this.additionalProcedureCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string cusCode {
            get {
                return this.cusCodeField;
            }
            set {
                this.cusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public cdsWorksheetImportRowOrigin origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string preference {
            get {
                return this.preferenceField;
            }
            set {
                this.preferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double quantity {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public double unitPrice {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public double totalValue {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public double statisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified {
            get {
                return this.statisticalValueFieldSpecified;
            }
            set {
                this.statisticalValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public double netMass {
            get {
                return this.netMassField;
            }
            set {
                this.netMassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified {
            get {
                return this.netMassFieldSpecified;
            }
            set {
                this.netMassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public double grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=23)]
        public string valuationMethod {
            get {
                return this.valuationMethodField;
            }
            set {
                this.valuationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string valuationIndicators {
            get {
                return this.valuationIndicatorsField;
            }
            set {
                this.valuationIndicatorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=27)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=31)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.taxline> taxlines {
            get {
                return this.taxlinesField;
            }
            set {
                this.taxlinesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=34)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.documentAndCertificate> documentsAndCertificates {
            get {
                return this.documentsAndCertificatesField;
            }
            set {
                this.documentsAndCertificatesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionOrDeduction> additionsAndDeductions {
            get {
                return this.additionsAndDeductionsField;
            }
            set {
                this.additionsAndDeductionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=36)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=37)]
        [System.Xml.Serialization.XmlArrayItemAttribute("customerDefinedData", IsNullable=false)]
        public System.Collections.Generic.List<cdsWorksheetImportRowCustomerDefinedData> customerDefinedValues {
            get {
                return this.customerDefinedValuesField;
            }
            set {
                this.customerDefinedValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=38)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.fiscalReference> fiscalReferences {
            get {
                return this.fiscalReferencesField;
            }
            set {
                this.fiscalReferencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=39)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.supplyChainActor> supplyChainActors {
            get {
                return this.supplyChainActorsField;
            }
            set {
                this.supplyChainActorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsImportWorksheetRow")]
    public class cdsWorksheetImportRowOrigin {
        
        private string itemField;
        
        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.CountryChoiceType itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("countryOfPreferentialOrigin", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("originCountry", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.CountryChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsImportWorksheetRow")]
    public class cdsWorksheetImportRowCustomerDefinedData {
        
        private string codeField;

        private string valueField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
