namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Collections.Generic;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportFullDeclarationItemUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportFullDeclarationItemUpdate", IsNullable=true)]
    public class cdsImportFullDeclarationItemUpdate {
        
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
        
        public cdsImportFullDeclarationItemUpdate() {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string itemNumber {
            get {
                return this.itemNumberField;
            }
            set {
                this.itemNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string commodityCode {
            get {
                return this.commodityCodeField;
            }
            set {
                this.commodityCodeField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string procedureCode {
            get {
                return this.procedureCodeField;
            }
            set {
                this.procedureCodeField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string cusCode {
            get {
                return this.cusCodeField;
            }
            set {
                this.cusCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public countryChoice origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string countryOfPreferentialOrigin {
            get {
                return this.countryOfPreferentialOriginField;
            }
            set {
                this.countryOfPreferentialOriginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string preference {
            get {
                return this.preferenceField;
            }
            set {
                this.preferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string quota {
            get {
                return this.quotaField;
            }
            set {
                this.quotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double itemPriceAmount {
            get {
                return this.itemPriceAmountField;
            }
            set {
                this.itemPriceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool itemPriceAmountSpecified {
            get {
                return this.itemPriceAmountFieldSpecified;
            }
            set {
                this.itemPriceAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public double supplementaryUnits {
            get {
                return this.supplementaryUnitsField;
            }
            set {
                this.supplementaryUnitsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool supplementaryUnitsSpecified {
            get {
                return this.supplementaryUnitsFieldSpecified;
            }
            set {
                this.supplementaryUnitsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=17)]
        public string valuationMethod {
            get {
                return this.valuationMethodField;
            }
            set {
                this.valuationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string valuationIndicators {
            get {
                return this.valuationIndicatorsField;
            }
            set {
                this.valuationIndicatorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=21)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public partyType seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public partyType buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
