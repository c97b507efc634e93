namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportSimplifiedDeclarationUpdate", IsNullable = false)]
    public class cdsImportSimplifiedDeclarationUpdate : ICdsDeclarationUpdate
    {

        private string localReferenceNumberField;

        private string reasonForAmendmentField;

        private string declarationTypeField;

        private string traderReferenceField;

        private partyType exporterField;

        private partyType importerField;

        private partyType declarantField;

        private partyType representativeField;

        private string totalPackagesField;

        private string representativeStatusField;

        private string dispatchCountryField;

        private string destinationCountryField;

        private string arrivalTransportTypeField;

        private string arrivalTransportIdentityField;

        private string borderTransportModeField;

        private string deliveryTermsField;

        private deliveryTermsLocation deliveryTermsLocationField;

        private string invoiceCurrencyField;

        private double invoiceAmountField;

        private bool invoiceAmountFieldSpecified;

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

        private List<authorisationHolder> authorisationHoldersField;

        private List<string> containersField;

        private List<supplyChainActor> additionalSupplyChainActorsField;

        private List<additionalInformation> aiStatementsField;

        private List<previousDocument> previousDocumentsField;

        private string airportOfLoadingField;

        private List<additionOrDeduction> additionsAndDeductionsField;

        private List<guarantee> guaranteesField;

        private List<fiscalReference> additionalFiscalReferencesField;

        private List<cdsImportSimplifiedDeclarationItemUpdate> itemsField;

        private bool m_AreAnyItemsBeingDeleted;

        public cdsImportSimplifiedDeclarationUpdate()
        {
            this.itemsField = new List<cdsImportSimplifiedDeclarationItemUpdate>();
            this.additionalFiscalReferencesField = new List<fiscalReference>();
            this.guaranteesField = new List<guarantee>();
            this.additionsAndDeductionsField = new List<additionOrDeduction>();
            this.previousDocumentsField = new List<previousDocument>();
            this.aiStatementsField = new List<additionalInformation>();
            this.additionalSupplyChainActorsField = new List<supplyChainActor>();
            this.containersField = new List<string>();
            this.authorisationHoldersField = new List<authorisationHolder>();
            this.deliveryTermsLocationField = new deliveryTermsLocation();
            this.representativeField = new partyType();
            this.declarantField = new partyType();
            this.importerField = new partyType();
            this.exporterField = new partyType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string localReferenceNumber
        {
            get { return this.localReferenceNumberField; }
            set { this.localReferenceNumberField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string reasonForAmendment
        {
            get { return this.reasonForAmendmentField; }
            set { this.reasonForAmendmentField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string declarationType
        {
            get { return this.declarationTypeField; }
            set { this.declarationTypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string traderReference
        {
            get { return this.traderReferenceField; }
            set { this.traderReferenceField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public partyType exporter
        {
            get { return this.exporterField; }
            set { this.exporterField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public partyType importer
        {
            get { return this.importerField; }
            set { this.importerField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public partyType declarant
        {
            get { return this.declarantField; }
            set { this.declarantField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public partyType representative
        {
            get { return this.representativeField; }
            set { this.representativeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 8)]
        public string totalPackages
        {
            get { return this.totalPackagesField; }
            set { this.totalPackagesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 9)]
        public string representativeStatus
        {
            get { return this.representativeStatusField; }
            set { this.representativeStatusField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string dispatchCountry
        {
            get { return this.dispatchCountryField; }
            set { this.dispatchCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string destinationCountry
        {
            get { return this.destinationCountryField; }
            set { this.destinationCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 12)]
        public string arrivalTransportType
        {
            get { return this.arrivalTransportTypeField; }
            set { this.arrivalTransportTypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string arrivalTransportIdentity
        {
            get { return this.arrivalTransportIdentityField; }
            set { this.arrivalTransportIdentityField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 14)]
        public string borderTransportMode
        {
            get { return this.borderTransportModeField; }
            set { this.borderTransportModeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string deliveryTerms
        {
            get { return this.deliveryTermsField; }
            set { this.deliveryTermsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public deliveryTermsLocation deliveryTermsLocation
        {
            get { return this.deliveryTermsLocationField; }
            set { this.deliveryTermsLocationField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string invoiceCurrency
        {
            get { return this.invoiceCurrencyField; }
            set { this.invoiceCurrencyField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public double invoiceAmount
        {
            get { return this.invoiceAmountField; }
            set { this.invoiceAmountField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified
        {
            get { return this.invoiceAmountFieldSpecified; }
            set { this.invoiceAmountFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public string goodsLocationCountry
        {
            get { return this.goodsLocationCountryField; }
            set { this.goodsLocationCountryField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public string goodsLocationType
        {
            get { return this.goodsLocationTypeField; }
            set { this.goodsLocationTypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string goodsLocationQualifier
        {
            get { return this.goodsLocationQualifierField; }
            set { this.goodsLocationQualifierField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public string goodsLocationIdentification
        {
            get { return this.goodsLocationIdentificationField; }
            set { this.goodsLocationIdentificationField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 23)]
        public string firstDefermentNumber
        {
            get { return this.firstDefermentNumberField; }
            set { this.firstDefermentNumberField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 24)]
        public string secondDefermentNumber
        {
            get { return this.secondDefermentNumberField; }
            set { this.secondDefermentNumberField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public string warehouseType
        {
            get { return this.warehouseTypeField; }
            set { this.warehouseTypeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public string warehouseIdentity
        {
            get { return this.warehouseIdentityField; }
            set { this.warehouseIdentityField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public string warehouseSiteShortCode
        {
            get { return this.warehouseSiteShortCodeField; }
            set { this.warehouseSiteShortCodeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public string supervisingOffice
        {
            get { return this.supervisingOfficeField; }
            set { this.supervisingOfficeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public string presentationOffice
        {
            get { return this.presentationOfficeField; }
            set { this.presentationOfficeField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public double totalGrossMass
        {
            get { return this.totalGrossMassField; }
            set { this.totalGrossMassField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalGrossMassSpecified
        {
            get { return this.totalGrossMassFieldSpecified; }
            set { this.totalGrossMassFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 31)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<authorisationHolder> authorisationHolders
        {
            get { return this.authorisationHoldersField; }
            set { this.authorisationHoldersField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 32)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable = false)]
        public List<string> containers
        {
            get { return this.containersField; }
            set { this.containersField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 33)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalSupplyChainActor", IsNullable = false)]
        public List<supplyChainActor> additionalSupplyChainActors
        {
            get { return this.additionalSupplyChainActorsField; }
            set { this.additionalSupplyChainActorsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 34)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<additionalInformation> aiStatements
        {
            get { return this.aiStatementsField; }
            set { this.aiStatementsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 35)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<previousDocument> previousDocuments
        {
            get { return this.previousDocumentsField; }
            set { this.previousDocumentsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
        public string airportOfLoading
        {
            get { return this.airportOfLoadingField; }
            set { this.airportOfLoadingField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 37)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<additionOrDeduction> additionsAndDeductions
        {
            get { return this.additionsAndDeductionsField; }
            set { this.additionsAndDeductionsField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 38)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public List<guarantee> guarantees
        {
            get { return this.guaranteesField; }
            set { this.guaranteesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 39)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable = false)]
        public List<fiscalReference> additionalFiscalReferences
        {
            get { return this.additionalFiscalReferencesField; }
            set { this.additionalFiscalReferencesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order = 40)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable = false)]
        public List<cdsImportSimplifiedDeclarationItemUpdate> items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }

        /// <inheritdoc />
        public string LocalReferenceNumber => this.localReferenceNumber;

        /// <inheritdoc />
        public string DeclarationUcr => this.GetPreviousDocumentReferenceValueByType("DCR");

        /// <inheritdoc />
        public string DeclarationUcrPartNumber => this.GetPreviousDocumentReferenceValueByType("DCS");

        /// <inheritdoc />
        public string MasterUcr => this.GetPreviousDocumentReferenceValueByType("MCR");

        /// <inheritdoc />
        public string DeclarationType => this.declarationType;

        /// <inheritdoc />
        public string ReasonForAmendment => this.reasonForAmendment;

        /// <inheritdoc />
        public bool AreAnyItemsBeingDeleted => this.items.Any(x => x.commodityCode == "DELETE");

        private string GetPreviousDocumentReferenceValueByType(string type)
        {
            if (this.previousDocuments == null)
            {
                return null;
            }

            return this.previousDocuments
                       .FirstOrDefault(previousDocument => type.Equals(previousDocument.type, StringComparison.OrdinalIgnoreCase))
                       ?.reference;
        }

        #region Interface Members

        /// <inheritdoc />
        public IList<int> GetItemNumbers()
        {
            return this.items.Select(
                    x =>
                        {
                            int.TryParse(x.itemNumber, out int itemNumber);
                            return itemNumber;
                        })
                .ToList();
        }

        #endregion
    }
}
