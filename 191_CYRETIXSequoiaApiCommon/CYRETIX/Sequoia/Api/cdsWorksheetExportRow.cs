namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportWorksheetRow")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportWorksheetRow", IsNullable=true)]
    public class cdsWorksheetExportRow {
        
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
        
        private string originCountryField;
        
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
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private string natureOfTransactionField;
        
        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType consignorField;
        
        private CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType consigneeField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.package> packagesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.previousDocument> previousDocumentsField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.documentAndCertificate> documentsAndCertificatesField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.additionalInformation> aiStatementsField;
        
        private System.Collections.Generic.List<cdsWorksheetExportRowCustomerDefinedData> customerDefinedValuesField;
        
        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.fiscalReference> fiscalReferencesField;

        private System.Collections.Generic.List<CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.supplyChainActor> supplyChainActorsField;

        private System.Collections.Generic.List<string> containersField;
        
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
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=23)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration.partyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=27)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=28)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=29)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        [System.Xml.Serialization.XmlArrayItemAttribute("customerDefinedData", IsNullable=false)]
        public System.Collections.Generic.List<cdsWorksheetExportRowCustomerDefinedData> customerDefinedValues {
            get {
                return this.customerDefinedValuesField;
            }
            set {
                this.customerDefinedValuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=31)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsExportWorksheetRow")]
    public class cdsWorksheetExportRowCustomerDefinedData {
        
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
