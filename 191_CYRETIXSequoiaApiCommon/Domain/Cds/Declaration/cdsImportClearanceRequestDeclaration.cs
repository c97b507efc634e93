namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Xml.Serialization;
    using System.Collections.Generic;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclaration", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsImportClearanceRequestDeclaration : IIdentifyCdsDeclaration {
        
        private bool testDeclarationField;
        
        private bool testDeclarationFieldSpecified;
        
        private string localReferenceNumberField;
        
        private string declarationTypeField;
        
        private string badgeField;
        
        private string declarationUcrField;
        
        private bool importCrmDataField;
        
        private bool importCrmDataFieldSpecified;
        
        private string traderReferenceField;
        
        private partyType exporterField;
        
        private partyType importerField;
        
        private partyType declarantField;
        
        private partyType representativeField;
        
        private string totalPackagesField;
        
        private string representativeStatusField;
        
        private string dispatchCountryField;
        
        private string arrivalTransportTypeField;
        
        private string arrivalTransportIdentityField;
        
        private string borderTransportModeField;
        
        private string goodsLocationCountryField;
        
        private string goodsLocationTypeField;
        
        private string goodsLocationQualifierField;
        
        private string goodsLocationIdentificationField;
        
        private string firstDefermentNumberField;
        
        private string secondDefermentNumberField;
        
        private string warehouseTypeField;
        
        private string warehouseIdentityField;
        
        private string warehouseSiteShortCodeField;
        
        private string supervisingOfficeField;
        
        private string presentationOfficeField;
        
        private List<guarantee> guaranteesField;
        
        private List<authorisationHolder> authorisationHoldersField;
        
        private List<string> containersField;
        
        private List<additionalInformation> aiStatementsField;
        
        private List<previousDocument> previousDocumentsField;
        
        private string invoiceCurrencyField;
        
        private double invoiceAmountField;
        
        private bool invoiceAmountFieldSpecified;
        
        private string inlandTransportModeField;
        
        private List<fiscalReference> additionalFiscalReferencesField;
        
        private cdsImportClearanceRequestDeclarationItem itemField;
        
        /// <remarks/>
        public cdsImportClearanceRequestDeclaration() {
            this.itemField = new cdsImportClearanceRequestDeclarationItem();
            this.additionalFiscalReferencesField = new List<fiscalReference>();
            this.previousDocumentsField = new List<previousDocument>();
            this.aiStatementsField = new List<additionalInformation>();
            this.containersField = new List<string>();
            this.authorisationHoldersField = new List<authorisationHolder>();
            this.guaranteesField = new List<guarantee>();
            this.representativeField = new partyType();
            this.declarantField = new partyType();
            this.importerField = new partyType();
            this.exporterField = new partyType();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool testDeclaration {
            get {
                return this.testDeclarationField;
            }
            set {
                this.testDeclarationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testDeclarationSpecified {
            get {
                return this.testDeclarationFieldSpecified;
            }
            set {
                this.testDeclarationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string badge {
            get {
                return this.badgeField;
            }
            set {
                this.badgeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool importCrmData {
            get {
                return this.importCrmDataField;
            }
            set {
                this.importCrmDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importCrmDataSpecified {
            get {
                return this.importCrmDataFieldSpecified;
            }
            set {
                this.importCrmDataFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public partyType importer {
            get {
                return this.importerField;
            }
            set {
                this.importerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public partyType declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public partyType representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=11)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string representativeStatus {
            get {
                return this.representativeStatusField;
            }
            set {
                this.representativeStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string arrivalTransportType {
            get {
                return this.arrivalTransportTypeField;
            }
            set {
                this.arrivalTransportTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string arrivalTransportIdentity {
            get {
                return this.arrivalTransportIdentityField;
            }
            set {
                this.arrivalTransportIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=16)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string goodsLocationType {
            get {
                return this.goodsLocationTypeField;
            }
            set {
                this.goodsLocationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string goodsLocationQualifier {
            get {
                return this.goodsLocationQualifierField;
            }
            set {
                this.goodsLocationQualifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string goodsLocationIdentification {
            get {
                return this.goodsLocationIdentificationField;
            }
            set {
                this.goodsLocationIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=21)]
        public string firstDefermentNumber {
            get {
                return this.firstDefermentNumberField;
            }
            set {
                this.firstDefermentNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=22)]
        public string secondDefermentNumber {
            get {
                return this.secondDefermentNumberField;
            }
            set {
                this.secondDefermentNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string warehouseType {
            get {
                return this.warehouseTypeField;
            }
            set {
                this.warehouseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string presentationOffice {
            get {
                return this.presentationOfficeField;
            }
            set {
                this.presentationOfficeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=28)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<guarantee> guarantees {
            get {
                return this.guaranteesField;
            }
            set {
                this.guaranteesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=29)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<authorisationHolder> authorisationHolders {
            get {
                return this.authorisationHoldersField;
            }
            set {
                this.authorisationHoldersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=30)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=31)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=32)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string invoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public double invoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified {
            get {
                return this.invoiceAmountFieldSpecified;
            }
            set {
                this.invoiceAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=35)]
        public string inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=36)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public cdsImportClearanceRequestDeclarationItem item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
