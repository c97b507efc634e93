namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclaration", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclaration", IsNullable=false)]
    public class cdsExportFullDeclaration : IIdentifyCdsDeclaration {
        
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
        
        private partyType consigneeField;
        
        private partyType declarantField;
        
        private partyType consignorField;
        
        private partyType carrierField;
        
        private partyType representativeField;
        
        private string totalPackagesField;
        
        private string representativeStatusField;
        
        private string dispatchCountryField;
        
        private string destinationCountryField;
        
        private string departureTransportTypeField;
        
        private string departureTransportIdentityField;
        
        private string borderTransportTypeField;
        
        private string borderTransportIdentityField;
        
        private string borderTransportCountryField;
        
        private string borderTransportModeField;
        
        private string natureOfTransactionField;
        
        private string inlandTransportModeField;
        
        private string invoiceCurrencyField;
        
        private double invoiceAmountField;
        
        private bool invoiceAmountFieldSpecified;
        
        private double invoiceExchangeRateField;
        
        private bool invoiceExchangeRateFieldSpecified;
        
        private double ancillaryChargesGbpField;
        
        private bool ancillaryChargesGbpFieldSpecified;
        
        private bool autoCalculateStatValueField;
        
        private bool autoCalculateStatValueFieldSpecified;
        
        private string goodsLocationCountryField;
        
        private string goodsLocationTypeField;
        
        private string goodsLocationQualifierField;
        
        private string goodsLocationIdentificationField;
        
        private string goodsLocationAdditionalIdentifierField;
        
        private string warehouseTypeField;
        
        private string warehouseIdentityField;
        
        private string warehouseSiteShortCodeField;
        
        private string presentationOfficeField;
        
        private string supervisingOfficeField;
        
        private double totalGrossMassField;
        
        private bool totalGrossMassFieldSpecified;
        
        private string customsOfficeOfExitField;
        
        private string specificCircumstanceIndicatorField;
        
        private string transportChargesMethodOfPaymentField;
        
        private System.Collections.Generic.List<authorisationHolder> authorisationHoldersField;
        
        private System.Collections.Generic.List<string> containersField;
        
        private System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActorsField;
        
        private System.Collections.Generic.List<additionalInformation> aiStatementsField;
        
        private System.Collections.Generic.List<previousDocument> previousDocumentsField;
        
        private System.Collections.Generic.List<guarantee> guaranteesField;
        
        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;
        
        private System.Collections.Generic.List<string> routingCountriesField;
        
        private System.Collections.Generic.List<string> sealsField;
        
        private System.Collections.Generic.List<cdsExportFullDeclarationItem> itemsField;
        
        public cdsExportFullDeclaration() {
            this.itemsField = new System.Collections.Generic.List<cdsExportFullDeclarationItem>();
            this.sealsField = new System.Collections.Generic.List<string>();
            this.routingCountriesField = new System.Collections.Generic.List<string>();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.guaranteesField = new System.Collections.Generic.List<guarantee>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.additionalSupplyChainActorsField = new System.Collections.Generic.List<supplyChainActor>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.authorisationHoldersField = new System.Collections.Generic.List<authorisationHolder>();
            this.representativeField = new partyType();
            this.carrierField = new partyType();
            this.consignorField = new partyType();
            this.declarantField = new partyType();
            this.consigneeField = new partyType();
            this.exporterField = new partyType();
        }
        
        [XmlElement(Order=0)]
        public bool testDeclaration {
            get {
                return this.testDeclarationField;
            }
            set {
                this.testDeclarationField = value;
            }
        }

        [XmlIgnore()]
        public bool testDeclarationSpecified {
            get {
                return this.testDeclarationFieldSpecified;
            }
            set {
                this.testDeclarationFieldSpecified = value;
            }
        }

        [XmlElement(Order=1)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        [XmlElement(Order=2)]
        public string declarationType {
            get {
                return this.declarationTypeField;
            }
            set {
                this.declarationTypeField = value;
            }
        }

        [XmlElement(Order=3)]
        public string badge {
            get {
                return this.badgeField;
            }
            set {
                this.badgeField = value;
            }
        }
        
        [XmlElement(Order=4)]
        public string declarationUcr {
            get {
                return this.declarationUcrField;
            }
            set {
                this.declarationUcrField = value;
            }
        }
        
        [XmlElement(Order=5)]
        public bool importCrmData {
            get {
                return this.importCrmDataField;
            }
            set {
                this.importCrmDataField = value;
            }
        }

        [XmlIgnore()]
        public bool importCrmDataSpecified {
            get {
                return this.importCrmDataFieldSpecified;
            }
            set {
                this.importCrmDataFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=6)]
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        [XmlElement(Order=7)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        [XmlElement(Order=8)]
        public partyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [XmlElement(Order=9)]
        public partyType declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        [XmlElement(Order=10)]
        public partyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [XmlElement(Order=11)]
        public partyType carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        [XmlElement(Order=12)]
        public partyType representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=13)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=14)]
        public string representativeStatus {
            get {
                return this.representativeStatusField;
            }
            set {
                this.representativeStatusField = value;
            }
        }
        
        [XmlElement(Order=15)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        [XmlElement(Order=16)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=17)]
        public string departureTransportType {
            get {
                return this.departureTransportTypeField;
            }
            set {
                this.departureTransportTypeField = value;
            }
        }
        
        [XmlElement(Order=18)]
        public string departureTransportIdentity {
            get {
                return this.departureTransportIdentityField;
            }
            set {
                this.departureTransportIdentityField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=19)]
        public string borderTransportType {
            get {
                return this.borderTransportTypeField;
            }
            set {
                this.borderTransportTypeField = value;
            }
        }
        
        [XmlElement(Order=20)]
        public string borderTransportIdentity {
            get {
                return this.borderTransportIdentityField;
            }
            set {
                this.borderTransportIdentityField = value;
            }
        }
        
        [XmlElement(Order=21)]
        public string borderTransportCountry {
            get {
                return this.borderTransportCountryField;
            }
            set {
                this.borderTransportCountryField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=22)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=23)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=24)]
        public string inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        [XmlElement(Order=25)]
        public string invoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        [XmlElement(Order=26)]
        public double invoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
            }
        }
        
        [XmlIgnore()]
        public bool invoiceAmountSpecified {
            get {
                return this.invoiceAmountFieldSpecified;
            }
            set {
                this.invoiceAmountFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=27)]
        public double invoiceExchangeRate {
            get {
                return this.invoiceExchangeRateField;
            }
            set {
                this.invoiceExchangeRateField = value;
            }
        }
        
        [XmlIgnore()]
        public bool invoiceExchangeRateSpecified {
            get {
                return this.invoiceExchangeRateFieldSpecified;
            }
            set {
                this.invoiceExchangeRateFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=28)]
        public double ancillaryChargesGbp {
            get {
                return this.ancillaryChargesGbpField;
            }
            set {
                this.ancillaryChargesGbpField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ancillaryChargesGbpSpecified {
            get {
                return this.ancillaryChargesGbpFieldSpecified;
            }
            set {
                this.ancillaryChargesGbpFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=29)]
        public bool autoCalculateStatValue {
            get {
                return this.autoCalculateStatValueField;
            }
            set {
                this.autoCalculateStatValueField = value;
            }
        }
        
        [XmlIgnore()]
        public bool autoCalculateStatValueSpecified {
            get {
                return this.autoCalculateStatValueFieldSpecified;
            }
            set {
                this.autoCalculateStatValueFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=30)]
        public string goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        
        [XmlElement(Order=31)]
        public string goodsLocationType {
            get {
                return this.goodsLocationTypeField;
            }
            set {
                this.goodsLocationTypeField = value;
            }
        }
        
        [XmlElement(Order=32)]
        public string goodsLocationQualifier {
            get {
                return this.goodsLocationQualifierField;
            }
            set {
                this.goodsLocationQualifierField = value;
            }
        }
        
        [XmlElement(Order=33)]
        public string goodsLocationIdentification {
            get {
                return this.goodsLocationIdentificationField;
            }
            set {
                this.goodsLocationIdentificationField = value;
            }
        }
        
        [XmlElement(DataType="integer", Order=34)]
        public string goodsLocationAdditionalIdentifier {
            get {
                return this.goodsLocationAdditionalIdentifierField;
            }
            set {
                this.goodsLocationAdditionalIdentifierField = value;
            }
        }
        
        [XmlElement(Order=35)]
        public string warehouseType {
            get {
                return this.warehouseTypeField;
            }
            set {
                this.warehouseTypeField = value;
            }
        }
        
        [XmlElement(Order=36)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        [XmlElement(Order=37)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        
        [XmlElement(Order=38)]
        public string presentationOffice {
            get {
                return this.presentationOfficeField;
            }
            set {
                this.presentationOfficeField = value;
            }
        }
        
        [XmlElement(Order=39)]
        public string supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        
        [XmlElement(Order=40)]
        public double totalGrossMass {
            get {
                return this.totalGrossMassField;
            }
            set {
                this.totalGrossMassField = value;
            }
        }
        
        [XmlIgnore()]
        public bool totalGrossMassSpecified {
            get {
                return this.totalGrossMassFieldSpecified;
            }
            set {
                this.totalGrossMassFieldSpecified = value;
            }
        }
        
        [XmlElement(Order=41)]
        public string customsOfficeOfExit {
            get {
                return this.customsOfficeOfExitField;
            }
            set {
                this.customsOfficeOfExitField = value;
            }
        }
        
        [XmlElement(Order=42)]
        public string specificCircumstanceIndicator {
            get {
                return this.specificCircumstanceIndicatorField;
            }
            set {
                this.specificCircumstanceIndicatorField = value;
            }
        }
        
        [XmlElement(Order=43)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [XmlArray(Order=44)]
        public System.Collections.Generic.List<authorisationHolder> authorisationHolders {
            get {
                return this.authorisationHoldersField;
            }
            set {
                this.authorisationHoldersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable=false)]
        [XmlArray(Order=45)]
        public System.Collections.Generic.List<string> containers {
            get {
                return this.containersField;
            }
            set {
                this.containersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        [XmlArray(Order=46)]
        public System.Collections.Generic.List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [XmlArray(Order=47)]
        public System.Collections.Generic.List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [XmlArray(Order=48)]
        public System.Collections.Generic.List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [XmlArray(Order=49)]
        public System.Collections.Generic.List<guarantee> guarantees {
            get {
                return this.guaranteesField;
            }
            set {
                this.guaranteesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable=false)]
        [XmlArray(Order=50)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences {
            get {
                return this.additionalFiscalReferencesField;
            }
            set {
                this.additionalFiscalReferencesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        [XmlArray(Order=51)]
        public System.Collections.Generic.List<string> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("seal", IsNullable=false)]
        [XmlArray(Order=52)]
        public System.Collections.Generic.List<string> seals {
            get {
                return this.sealsField;
            }
            set {
                this.sealsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        [XmlArray(Order=53)]
        public System.Collections.Generic.List<cdsExportFullDeclarationItem> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
}
