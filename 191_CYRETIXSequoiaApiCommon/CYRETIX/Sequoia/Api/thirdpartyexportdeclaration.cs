using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration;

namespace CYRETIX.Sequoia.Api
{
    [Serializable()]
    [GeneratedCode("System.Xml", "4.8.9221.0")]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/ThirdPartyExportData")]
    [XmlRoot(Namespace = "cyretix.org.uk/Sequoia/ThirdPartyExportData", IsNullable = false)]
    public class thirdPartyExportDeclarationData
    {
        private string movementReferenceNumberField;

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

        private List<cdsExportFullDeclarationItem> itemsField;

        public thirdPartyExportDeclarationData()
        {
            this.itemsField = new List<cdsExportFullDeclarationItem>();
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

        [XmlElement(Order = 0)]
        public string movementReferenceNumber
        {
            get { return this.movementReferenceNumberField; }
            set { this.movementReferenceNumberField = value; }
        }

        [XmlElement(Order = 1)]
        public string declarationType
        {
            get { return this.declarationTypeField; }
            set { this.declarationTypeField = value; }
        }

        [XmlElement(Order = 2)]
        public string traderReference
        {
            get { return this.traderReferenceField; }
            set { this.traderReferenceField = value; }
        }

        [XmlElement(Order = 3)]
        public partyType exporter
        {
            get { return this.exporterField; }
            set { this.exporterField = value; }
        }

        [XmlElement(Order = 4)]
        public partyType consignee
        {
            get { return this.consigneeField; }
            set { this.consigneeField = value; }
        }

        [XmlElement(Order = 5)]
        public partyType declarant
        {
            get { return this.declarantField; }
            set { this.declarantField = value; }
        }

        [XmlElement(Order = 6)]
        public partyType consignor
        {
            get { return this.consignorField; }
            set { this.consignorField = value; }
        }

        [XmlElement(Order = 7)]
        public partyType carrier
        {
            get { return this.carrierField; }
            set { this.carrierField = value; }
        }

        [XmlElement(Order = 8)]
        public partyType representative
        {
            get { return this.representativeField; }
            set { this.representativeField = value; }
        }

        [XmlElement(DataType = "integer", Order = 9)]
        public string totalPackages
        {
            get { return this.totalPackagesField; }
            set { this.totalPackagesField = value; }
        }

        [XmlElement(DataType = "integer", Order = 10)]
        public string representativeStatus
        {
            get { return this.representativeStatusField; }
            set { this.representativeStatusField = value; }
        }

        [XmlElement(Order = 11)]
        public string dispatchCountry
        {
            get { return this.dispatchCountryField; }
            set { this.dispatchCountryField = value; }
        }

        [XmlElement(Order = 12)]
        public string destinationCountry
        {
            get { return this.destinationCountryField; }
            set { this.destinationCountryField = value; }
        }

        [XmlElement(DataType = "integer", Order = 13)]
        public string departureTransportType
        {
            get { return this.departureTransportTypeField; }
            set { this.departureTransportTypeField = value; }
        }

        [XmlElement(Order = 14)]
        public string departureTransportIdentity
        {
            get { return this.departureTransportIdentityField; }
            set { this.departureTransportIdentityField = value; }
        }

        [XmlElement(DataType = "integer", Order = 15)]
        public string borderTransportType
        {
            get { return this.borderTransportTypeField; }
            set { this.borderTransportTypeField = value; }
        }

        [XmlElement(Order = 16)]
        public string borderTransportIdentity
        {
            get { return this.borderTransportIdentityField; }
            set { this.borderTransportIdentityField = value; }
        }

        [XmlElement(Order = 17)]
        public string borderTransportCountry
        {
            get { return this.borderTransportCountryField; }
            set { this.borderTransportCountryField = value; }
        }

        [XmlElement(DataType = "integer", Order = 18)]
        public string borderTransportMode
        {
            get { return this.borderTransportModeField; }
            set { this.borderTransportModeField = value; }
        }

        [XmlElement(DataType = "integer", Order = 19)]
        public string natureOfTransaction
        {
            get { return this.natureOfTransactionField; }
            set { this.natureOfTransactionField = value; }
        }

        [XmlElement(DataType = "integer", Order = 20)]
        public string inlandTransportMode
        {
            get { return this.inlandTransportModeField; }
            set { this.inlandTransportModeField = value; }
        }

        [XmlElement(Order = 21)]
        public string invoiceCurrency
        {
            get { return this.invoiceCurrencyField; }
            set { this.invoiceCurrencyField = value; }
        }

        [XmlElement(Order = 22)]
        public double invoiceAmount
        {
            get { return this.invoiceAmountField; }
            set { this.invoiceAmountField = value; }
        }

        [XmlIgnore()]
        public bool invoiceAmountSpecified
        {
            get { return this.invoiceAmountFieldSpecified; }
            set { this.invoiceAmountFieldSpecified = value; }
        }

        [XmlElement(Order = 23)]
        public double invoiceExchangeRate
        {
            get { return this.invoiceExchangeRateField; }
            set { this.invoiceExchangeRateField = value; }
        }

        [XmlIgnore()]
        public bool invoiceExchangeRateSpecified
        {
            get { return this.invoiceExchangeRateFieldSpecified; }
            set { this.invoiceExchangeRateFieldSpecified = value; }
        }

        [XmlElement(Order = 24)]
        public string goodsLocationCountry
        {
            get { return this.goodsLocationCountryField; }
            set { this.goodsLocationCountryField = value; }
        }

        [XmlElement(Order = 25)]
        public string goodsLocationType
        {
            get { return this.goodsLocationTypeField; }
            set { this.goodsLocationTypeField = value; }
        }

        [XmlElement(Order = 26)]
        public string goodsLocationQualifier
        {
            get { return this.goodsLocationQualifierField; }
            set { this.goodsLocationQualifierField = value; }
        }

        [XmlElement(Order = 27)]
        public string goodsLocationIdentification
        {
            get { return this.goodsLocationIdentificationField; }
            set { this.goodsLocationIdentificationField = value; }
        }

        [XmlElement(DataType = "integer", Order = 28)]
        public string goodsLocationAdditionalIdentifier
        {
            get { return this.goodsLocationAdditionalIdentifierField; }
            set { this.goodsLocationAdditionalIdentifierField = value; }
        }

        [XmlElement(Order = 29)]
        public string warehouseType
        {
            get { return this.warehouseTypeField; }
            set { this.warehouseTypeField = value; }
        }

        [XmlElement(Order = 30)]
        public string warehouseIdentity
        {
            get { return this.warehouseIdentityField; }
            set { this.warehouseIdentityField = value; }
        }

        [XmlElement(Order = 31)]
        public string presentationOffice
        {
            get { return this.presentationOfficeField; }
            set { this.presentationOfficeField = value; }
        }

        [XmlElement(Order = 32)]
        public string supervisingOffice
        {
            get { return this.supervisingOfficeField; }
            set { this.supervisingOfficeField = value; }
        }

        [XmlElement(Order = 33)]
        public double totalGrossMass
        {
            get { return this.totalGrossMassField; }
            set { this.totalGrossMassField = value; }
        }

        [XmlIgnore()]
        public bool totalGrossMassSpecified
        {
            get { return this.totalGrossMassFieldSpecified; }
            set { this.totalGrossMassFieldSpecified = value; }
        }

        [XmlElement(Order = 34)]
        public string customsOfficeOfExit
        {
            get { return this.customsOfficeOfExitField; }
            set { this.customsOfficeOfExitField = value; }
        }

        [XmlElement(Order = 35)]
        public string specificCircumstanceIndicator
        {
            get { return this.specificCircumstanceIndicatorField; }
            set { this.specificCircumstanceIndicatorField = value; }
        }

        [XmlElement(Order = 36)]
        public string transportChargesMethodOfPayment
        {
            get { return this.transportChargesMethodOfPaymentField; }
            set { this.transportChargesMethodOfPaymentField = value; }
        }

        [XmlArray(Order = 37)]
        [XmlArrayItem(IsNullable = false)]
        public List<authorisationHolder> authorisationHolders
        {
            get { return this.authorisationHoldersField; }
            set { this.authorisationHoldersField = value; }
        }

        [XmlArray(Order = 38)]
        [XmlArrayItem("container", IsNullable = false)]
        public List<string> containers
        {
            get { return this.containersField; }
            set { this.containersField = value; }
        }

        [XmlArray(Order = 39)]
        [XmlArrayItem("additionalSupplyChainActor", IsNullable = false)]
        public List<supplyChainActor> additionalSupplyChainActors
        {
            get { return this.additionalSupplyChainActorsField; }
            set { this.additionalSupplyChainActorsField = value; }
        }

        [XmlArray(Order = 40)]
        [XmlArrayItem(IsNullable = false)]
        public List<additionalInformation> aiStatements
        {
            get { return this.aiStatementsField; }
            set { this.aiStatementsField = value; }
        }

        [XmlArray(Order = 41)]
        [XmlArrayItem(IsNullable = false)]
        public List<previousDocument> previousDocuments
        {
            get { return this.previousDocumentsField; }
            set { this.previousDocumentsField = value; }
        }

        [XmlArray(Order = 42)]
        [XmlArrayItem(IsNullable = false)]
        public List<guarantee> guarantees
        {
            get { return this.guaranteesField; }
            set { this.guaranteesField = value; }
        }

        [XmlArray(Order = 43)]
        [XmlArrayItem("additionalFiscalReference", IsNullable = false)]
        public List<fiscalReference> additionalFiscalReferences
        {
            get { return this.additionalFiscalReferencesField; }
            set { this.additionalFiscalReferencesField = value; }
        }

        [XmlArray(Order = 44)]
        [XmlArrayItem("routingCountry", IsNullable = false)]
        public List<string> routingCountries
        {
            get { return this.routingCountriesField; }
            set { this.routingCountriesField = value; }
        }

        [XmlArray(Order = 45)]
        [XmlArrayItem("seal", IsNullable = false)]
        public List<string> seals
        {
            get { return this.sealsField; }
            set { this.sealsField = value; }
        }

        [XmlArray(Order = 46)]
        [XmlArrayItem("item", IsNullable = false)]
        public List<cdsExportFullDeclarationItem> items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
    }
}
