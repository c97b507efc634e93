namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclarationItemUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclarationItemUpdate", IsNullable=true)]
    public class cdsExportFullDeclarationItemUpdate {
        
        private string itemNumberField;
        
        private string commodityCodeField;
        
        private List<string> additionalCommodityCodesField;
        
        private string procedureCodeField;
        
        private List<string> additionalProcedureCodesField;
        
        private string goodsDescriptionField;
        
        private string cusCodeField;
        
        private string originCountryField;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private double supplementaryUnitsField;
        
        private bool supplementaryUnitsFieldSpecified;
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private string natureOfTransactionField;
        
        private double statisticalValueField;
        
        private bool statisticalValueFieldSpecified;
        
        private string undgCodeField;
        
        private string transportChargesMethodOfPaymentField;
        
        private partyType consignorField;
        
        private partyType consigneeField;
        
        private List<package> packagesField;
        
        private List<previousDocument> previousDocumentsField;
        
        private List<string> containersField;
        
        private List<documentAndCertificate> documentsAndCertificatesField;
        
        private List<fiscalReference> additionalFiscalReferencesField;
        
        private List<supplyChainActor> additionalSupplyChainActorsField;
        
        private List<additionalInformation> aiStatementsField;
        
        public cdsExportFullDeclarationItemUpdate() {
            this.aiStatementsField = new List<additionalInformation>();
            this.additionalSupplyChainActorsField = new List<supplyChainActor>();
            this.additionalFiscalReferencesField = new List<fiscalReference>();
            this.documentsAndCertificatesField = new List<documentAndCertificate>();
            this.containersField = new List<string>();
            this.previousDocumentsField = new List<previousDocument>();
            this.packagesField = new List<package>();
            this.consigneeField = new partyType();
            this.consignorField = new partyType();
            this.additionalProcedureCodesField = new List<string>();
            this.additionalCommodityCodesField = new List<string>();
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
        public List<string> additionalCommodityCodes {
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
        public List<string> additionalProcedureCodes {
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
        public string originCountry {
            get {
                return this.originCountryField;
            }
            set {
                this.originCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=13)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string undgCode {
            get {
                return this.undgCodeField;
            }
            set {
                this.undgCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public partyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public partyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=19)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<package> packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=21)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=22)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<documentAndCertificate> documentsAndCertificates {
            get {
                return this.documentsAndCertificatesField;
            }
            set {
                this.documentsAndCertificatesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=24)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
    }
}
