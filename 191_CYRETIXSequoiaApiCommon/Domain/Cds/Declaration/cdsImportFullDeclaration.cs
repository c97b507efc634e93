namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.example/Sequoia/CdsImportFullDeclaration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.example/Sequoia/CdsImportFullDeclaration", IsNullable=false)]
    public class cdsImportFullDeclaration : IIdentifyCdsDeclaration {
        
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
        
        private partyType sellerField;
        
        private partyType buyerField;
        
        private partyType representativeField;
        
        private string totalPackagesField;
        
        private string representativeStatusField;
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private string arrivalTransportTypeField;
        
        private string arrivalTransportIdentityField;
        
        private string borderTransportCountryField;
        
        private string borderTransportModeField;
        
        private string natureOfTransactionField;
        
        private string inlandTransportModeField;
        
        private string deliveryTermsField;
        
        private deliveryTermsLocation deliveryTermsLocationField;
        
        private string invoiceCurrencyField;
        
        private double invoiceAmountField;
        
        private bool invoiceAmountFieldSpecified;
        
        private double invoiceExchangeRateField;
        
        private bool invoiceExchangeRateFieldSpecified;
        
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
        
        private double totalGrossMassField;
        
        private bool totalGrossMassFieldSpecified;
        
        private string airportOfLoadingField;
        
        private System.Collections.Generic.List<additionOrDeduction> additionsAndDeductionsField;
        
        private System.Collections.Generic.List<authorisationHolder> authorisationHoldersField;
        
        private System.Collections.Generic.List<string> containersField;
        
        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;
        
        private System.Collections.Generic.List<additionalInformation> aiStatementsField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<guarantee> guaranteesField;
        
        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;
        
        private System.Collections.Generic.List<cdsImportFullDeclarationItem> itemsField;

        public cdsImportFullDeclaration() {
            this.itemsField = new System.Collections.Generic.List<cdsImportFullDeclarationItem>();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.guaranteesField = new System.Collections.Generic.List<guarantee>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.authorisationHoldersField = new System.Collections.Generic.List<authorisationHolder>();
            this.additionsAndDeductionsField = new System.Collections.Generic.List<additionOrDeduction>();
            this.deliveryTermsLocationField = new deliveryTermsLocation();
            this.representativeField = new partyType();
            this.buyerField = new partyType();
            this.sellerField = new partyType();
            this.declarantField = new partyType();
            this.importerField = new partyType();
            this.exporterField = new partyType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool testDeclaration {
            get {
                return this.testDeclarationField;
            }
            set {
                this.testDeclarationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool testDeclarationSpecified {
            get {
                return this.testDeclarationFieldSpecified;
            }
            set {
                this.testDeclarationFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string badge {
            get {
                return this.badgeField;
            }
            set {
                this.badgeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool importCrmData {
            get {
                return this.importCrmDataField;
            }
            set {
                this.importCrmDataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool importCrmDataSpecified {
            get {
                return this.importCrmDataFieldSpecified;
            }
            set {
                this.importCrmDataFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public partyType importer {
            get {
                return this.importerField;
            }
            set {
                this.importerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public partyType declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public partyType seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public partyType buyer {
            get {
                return this.buyerField;
            }
            set {
                this.buyerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public partyType representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=13)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string representativeStatus {
            get {
                return this.representativeStatusField;
            }
            set {
                this.representativeStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=17)]
        public string arrivalTransportType {
            get {
                return this.arrivalTransportTypeField;
            }
            set {
                this.arrivalTransportTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string arrivalTransportIdentity {
            get {
                return this.arrivalTransportIdentityField;
            }
            set {
                this.arrivalTransportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string borderTransportCountry {
            get {
                return this.borderTransportCountryField;
            }
            set {
                this.borderTransportCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=20)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=22)]
        public string inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string deliveryTerms {
            get {
                return this.deliveryTermsField;
            }
            set {
                this.deliveryTermsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public deliveryTermsLocation deliveryTermsLocation {
            get {
                return this.deliveryTermsLocationField;
            }
            set {
                this.deliveryTermsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string invoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public double invoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified {
            get {
                return this.invoiceAmountFieldSpecified;
            }
            set {
                this.invoiceAmountFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public double invoiceExchangeRate {
            get {
                return this.invoiceExchangeRateField;
            }
            set {
                this.invoiceExchangeRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceExchangeRateSpecified {
            get {
                return this.invoiceExchangeRateFieldSpecified;
            }
            set {
                this.invoiceExchangeRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string goodsLocationType {
            get {
                return this.goodsLocationTypeField;
            }
            set {
                this.goodsLocationTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string goodsLocationQualifier {
            get {
                return this.goodsLocationQualifierField;
            }
            set {
                this.goodsLocationQualifierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string goodsLocationIdentification {
            get {
                return this.goodsLocationIdentificationField;
            }
            set {
                this.goodsLocationIdentificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=32)]
        public string firstDefermentNumber {
            get {
                return this.firstDefermentNumberField;
            }
            set {
                this.firstDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=33)]
        public string secondDefermentNumber {
            get {
                return this.secondDefermentNumberField;
            }
            set {
                this.secondDefermentNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string warehouseType {
            get {
                return this.warehouseTypeField;
            }
            set {
                this.warehouseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string presentationOffice {
            get {
                return this.presentationOfficeField;
            }
            set {
                this.presentationOfficeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=39)]
        public double totalGrossMass {
            get {
                return this.totalGrossMassField;
            }
            set {
                this.totalGrossMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalGrossMassSpecified {
            get {
                return this.totalGrossMassFieldSpecified;
            }
            set {
                this.totalGrossMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=40)]
        public string airportOfLoading {
            get {
                return this.airportOfLoadingField;
            }
            set {
                this.airportOfLoadingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionOrDeduction> additionsAndDeductions {
            get {
                return this.additionsAndDeductionsField;
            }
            set {
                this.additionsAndDeductionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<authorisationHolder> authorisationHolders {
            get {
                return this.authorisationHoldersField;
            }
            set {
                this.authorisationHoldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=43)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=44)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=46)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=47)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Collections.Generic.List<guarantee> guarantees {
            get {
                return this.guaranteesField;
            }
            set {
                this.guaranteesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=48)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=49)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public System.Collections.Generic.List<cdsImportFullDeclarationItem> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
