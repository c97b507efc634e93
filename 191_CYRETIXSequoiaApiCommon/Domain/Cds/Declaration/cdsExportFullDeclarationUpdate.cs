namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.Linq;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclarationUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsExportFullDeclarationUpdate", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class cdsExportFullDeclarationUpdate : ICdsDeclarationUpdate {
        
        private string localReferenceNumberField;
        
        private string reasonForAmendmentField;
        
        private string declarationTypeField;
        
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
        
        private List<authorisationHolder> authorisationHoldersField;
        
        private List<string> containersField;
        
        private List<supplyChainActor> additionalSupplyChainActorsField;
        
        private List<additionalInformation> aiStatementsField;
        
        private List<previousDocument> previousDocumentsField;
        
        private List<guarantee> guaranteesField;
        
        private List<fiscalReference> additionalFiscalReferencesField;
        
        private List<string> routingCountriesField;
        
        private List<string> sealsField;
        
        private List<cdsExportFullDeclarationItemUpdate> itemsField;

        public string LocalReferenceNumber => localReferenceNumber;

        public string DeclarationUcr => GetPreviousDocumentReferenceValueByType("DCR");

        public string DeclarationUcrPartNumber => GetPreviousDocumentReferenceValueByType("DCS");

        public string MasterUcr => GetPreviousDocumentReferenceValueByType("MCR");

        public string DeclarationType => declarationType;

        public string ReasonForAmendment => reasonForAmendment;

        public bool AreAnyItemsBeingDeleted => items.Any(x => x.commodityCode == "DELETE");

        /// <remarks/>
        public cdsExportFullDeclarationUpdate() {
            this.itemsField = new List<cdsExportFullDeclarationItemUpdate>();
            this.sealsField = new List<string>();
            this.routingCountriesField = new List<string>();
            this.additionalFiscalReferencesField = new List<fiscalReference>();
            this.guaranteesField = new List<guarantee>();
            this.previousDocumentsField = new List<previousDocument>();
            this.aiStatementsField = new List<additionalInformation>();
            this.additionalSupplyChainActorsField = new List<supplyChainActor>();
            this.containersField = new List<string>();
            this.authorisationHoldersField = new List<authorisationHolder>();
            this.representativeField = new partyType();
            this.carrierField = new partyType();
            this.consignorField = new partyType();
            this.declarantField = new partyType();
            this.consigneeField = new partyType();
            this.exporterField = new partyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reasonForAmendment {
            get {
                return this.reasonForAmendmentField;
            }
            set {
                this.reasonForAmendmentField = value;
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
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public partyType exporter {
            get {
                return this.exporterField;
            }
            set {
                this.exporterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public partyType consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public partyType declarant {
            get {
                return this.declarantField;
            }
            set {
                this.declarantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public partyType consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public partyType carrier {
            get {
                return this.carrierField;
            }
            set {
                this.carrierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public partyType representative {
            get {
                return this.representativeField;
            }
            set {
                this.representativeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string totalPackages {
            get {
                return this.totalPackagesField;
            }
            set {
                this.totalPackagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=11)]
        public string representativeStatus {
            get {
                return this.representativeStatusField;
            }
            set {
                this.representativeStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string dispatchCountry {
            get {
                return this.dispatchCountryField;
            }
            set {
                this.dispatchCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string destinationCountry {
            get {
                return this.destinationCountryField;
            }
            set {
                this.destinationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string departureTransportType {
            get {
                return this.departureTransportTypeField;
            }
            set {
                this.departureTransportTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string departureTransportIdentity {
            get {
                return this.departureTransportIdentityField;
            }
            set {
                this.departureTransportIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=16)]
        public string borderTransportType {
            get {
                return this.borderTransportTypeField;
            }
            set {
                this.borderTransportTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string borderTransportIdentity {
            get {
                return this.borderTransportIdentityField;
            }
            set {
                this.borderTransportIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string borderTransportCountry {
            get {
                return this.borderTransportCountryField;
            }
            set {
                this.borderTransportCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=19)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=20)]
        public string natureOfTransaction {
            get {
                return this.natureOfTransactionField;
            }
            set {
                this.natureOfTransactionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=21)]
        public string inlandTransportMode {
            get {
                return this.inlandTransportModeField;
            }
            set {
                this.inlandTransportModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string invoiceCurrency {
            get {
                return this.invoiceCurrencyField;
            }
            set {
                this.invoiceCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public double invoiceExchangeRate {
            get {
                return this.invoiceExchangeRateField;
            }
            set {
                this.invoiceExchangeRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceExchangeRateSpecified {
            get {
                return this.invoiceExchangeRateFieldSpecified;
            }
            set {
                this.invoiceExchangeRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string goodsLocationType {
            get {
                return this.goodsLocationTypeField;
            }
            set {
                this.goodsLocationTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string goodsLocationQualifier {
            get {
                return this.goodsLocationQualifierField;
            }
            set {
                this.goodsLocationQualifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string goodsLocationIdentification {
            get {
                return this.goodsLocationIdentificationField;
            }
            set {
                this.goodsLocationIdentificationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=29)]
        public string goodsLocationAdditionalIdentifier {
            get {
                return this.goodsLocationAdditionalIdentifierField;
            }
            set {
                this.goodsLocationAdditionalIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string warehouseType {
            get {
                return this.warehouseTypeField;
            }
            set {
                this.warehouseTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string presentationOffice {
            get {
                return this.presentationOfficeField;
            }
            set {
                this.presentationOfficeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
        public double totalGrossMass {
            get {
                return this.totalGrossMassField;
            }
            set {
                this.totalGrossMassField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalGrossMassSpecified {
            get {
                return this.totalGrossMassFieldSpecified;
            }
            set {
                this.totalGrossMassFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=36)]
        public string customsOfficeOfExit {
            get {
                return this.customsOfficeOfExitField;
            }
            set {
                this.customsOfficeOfExitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=37)]
        public string specificCircumstanceIndicator {
            get {
                return this.specificCircumstanceIndicatorField;
            }
            set {
                this.specificCircumstanceIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=38)]
        public string transportChargesMethodOfPayment {
            get {
                return this.transportChargesMethodOfPaymentField;
            }
            set {
                this.transportChargesMethodOfPaymentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=39)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=40)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=41)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable=false)]
        public List<supplyChainActor> additionalSupplyChainActors {
            get {
                return this.additionalSupplyChainActorsField;
            }
            set {
                this.additionalSupplyChainActorsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=42)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=43)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }

        private string GetPreviousDocumentReferenceValueByType(string type)
        {
            return this.previousDocuments?.FirstOrDefault(x => type.Equals(x.type, StringComparison.OrdinalIgnoreCase))?.reference;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=44)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=45)]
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
        [System.Xml.Serialization.XmlArrayAttribute(Order=46)]
        [System.Xml.Serialization.XmlArrayItemAttribute("routingCountry", IsNullable=false)]
        public List<string> routingCountries {
            get {
                return this.routingCountriesField;
            }
            set {
                this.routingCountriesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=47)]
        [System.Xml.Serialization.XmlArrayItemAttribute("seal", IsNullable=false)]
        public List<string> seals {
            get {
                return this.sealsField;
            }
            set {
                this.sealsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=48)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public List<cdsExportFullDeclarationItemUpdate> items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public IList<int> GetItemNumbers()
        {
            return items
                .Select(x =>
                {
                    var isInt = int.TryParse(x.itemNumber, out var itemNumber);
                    return isInt ? itemNumber : 0;
                })
                .ToList();
        }
    }
}
