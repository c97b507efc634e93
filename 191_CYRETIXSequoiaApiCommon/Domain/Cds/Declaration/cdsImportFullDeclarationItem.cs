namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.example/Sequoia/CdsImportFullDeclarationItem")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.example/Sequoia/CdsImportFullDeclarationItem", IsNullable=true)]
    public class cdsImportFullDeclarationItem {
        
        private string itemNumberField;
        
        private string commodityCodeField;
        
        private System.Collections.Generic.List<string> additionalCommodityCodesField;
        
        private string procedureCodeField;
        
        private System.Collections.Generic.List<string> additionalProcedureCodesField;
        
        private string goodsDescriptionField;
        
        private string cusCodeField;
        
        private countryChoice originField;
        
        private string originCountryField;
        
        private string countryOfPreferentialOriginField;
        
        private string preferenceField;
        
        private string quotaField;
        
        private double itemPriceAmountField;
        
        private bool itemPriceAmountFieldSpecified;
        
        private double statisticalValueField;
        
        private bool statisticalValueFieldSpecified;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private double supplementaryUnitsField;
        
        private bool supplementaryUnitsFieldSpecified;

        private string valuationMethodField;

        private string valuationIndicatorsField;

        private string dispatchCountryField;

        private string destinationCountryField;
        
        private string natureOfTransactionField;
        
        private partyType exporterField;
        
        private partyType sellerField;
        
        private partyType buyerField;
        
        private System.Collections.Generic.List<taxline> taxlinesField;
        
        private System.Collections.Generic.List<package> packagesField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<string> containersField;
        
        private System.Collections.Generic.List<documentAndCertificate> documentsAndCertificatesField;
        
        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;
        
        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;
        
        private System.Collections.Generic.List<additionOrDeduction> additionsAndDeductionsField;

        private System.Collections.Generic.List<additionalInformation> aiStatementsField;

        public cdsImportFullDeclarationItem() {
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<additionOrDeduction>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.documentsAndCertificatesField = new System.Collections.Generic.List<documentAndCertificate>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.packagesField = new System.Collections.Generic.List<package>();
            this.taxlinesField = new System.Collections.Generic.List<taxline>();
            this.buyerField = new partyType();
            this.sellerField = new partyType();
            this.exporterField = new partyType();
            this.originField = new countryChoice();
            this.additionalProcedureCodesField = new System.Collections.Generic.List<string>();
            this.additionalCommodityCodesField = new System.Collections.Generic.List<string>();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalCommodityCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalCommodityCodes {
            get {
                return this.additionalCommodityCodesField;
            }
            set {
                this.additionalCommodityCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string procedureCode {
            get {
                return this.procedureCodeField;
            }
            set {
                this.procedureCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalProcedureCode", IsNullable=false)]
        public System.Collections.Generic.List<string> additionalProcedureCodes {
            get {
                return this.additionalProcedureCodesField;
            }
            set {
                this.additionalProcedureCodesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string cusCode {
            get {
                return this.cusCodeField;
            }
            set {
                this.cusCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public countryChoice origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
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
        public string countryOfPreferentialOrigin {
            get {
                return this.countryOfPreferentialOriginField;
            }
            set {
                this.countryOfPreferentialOriginField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string preference {
            get {
                return this.preferenceField;
            }
            set {
                this.preferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double itemPriceAmount {
            get {
                return this.itemPriceAmountField;
            }
            set {
                this.itemPriceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceAmountSpecified {
            get {
                return this.itemPriceAmountFieldSpecified;
            }
            set {
                this.itemPriceAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public double statisticalValue {
            get {
                return this.statisticalValueField;
            }
            set {
                this.statisticalValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statisticalValueSpecified {
            get {
                return this.statisticalValueFieldSpecified;
            }
            set {
                this.statisticalValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public double netMass {
            get {
                return this.netMassField;
            }
            set {
                this.netMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool netMassSpecified {
            get {
                return this.netMassFieldSpecified;
            }
            set {
                this.netMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public double grossMass {
            get {
                return this.grossMassField;
            }
            set {
                this.grossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossMassSpecified {
            get {
                return this.grossMassFieldSpecified;
            }
            set {
                this.grossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double supplementaryUnits {
            get {
                return this.supplementaryUnitsField;
            }
            set {
                this.supplementaryUnitsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified {
            get {
                return this.supplementaryUnitsFieldSpecified;
            }
            set {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=17)]
        public string valuationMethod {
            get {
                return this.valuationMethodField;
            }
            set {
                this.valuationMethodField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string valuationIndicators {
            get {
                return this.valuationIndicatorsField;
            }
            set {
                this.valuationIndicatorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=21)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public partyType seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public partyType buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<taxline> taxlines {
            get {
                return this.taxlinesField;
            }
            set {
                this.taxlinesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=26)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=27)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=28)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=29)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<documentAndCertificate> documentsAndCertificates {
            get {
                return this.documentsAndCertificatesField;
            }
            set {
                this.documentsAndCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=31)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionOrDeduction> additionsAndDeductions {
            get {
                return this.additionsAndDeductionsField;
            }
            set {
                this.additionsAndDeductionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
    }
}
