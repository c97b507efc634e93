using System;
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclarationUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "cyretix.org.uk/Sequoia/CdsImportClearanceRequestDeclarationUpdate", IsNullable = false)]
    public class cdsImportClearanceRequestDeclarationUpdate : ICdsDeclarationUpdate
    {
        #region Fields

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

        private System.Collections.Generic.List<guarantee> guaranteesField;

        private System.Collections.Generic.List<authorisationHolder> authorisationHoldersField;

        private System.Collections.Generic.List<string> containersField;

        private System.Collections.Generic.List<additionalInformation> aiStatementsField;

        private System.Collections.Generic.List<previousDocument> previousDocumentsField;

        private string invoiceCurrencyField;

        private double invoiceAmountField;

        private bool invoiceAmountFieldSpecified;

        private string inlandTransportModeField;

        private System.Collections.Generic.List<fiscalReference> additionalFiscalReferencesField;

        private cdsImportClearanceRequestDeclarationItemUpdate itemField;
        #endregion

        #region Constructors

        public cdsImportClearanceRequestDeclarationUpdate()
        {
            this.itemField = new cdsImportClearanceRequestDeclarationItemUpdate();
            this.additionalFiscalReferencesField = new System.Collections.Generic.List<fiscalReference>();
            this.previousDocumentsField = new System.Collections.Generic.List<previousDocument>();
            this.aiStatementsField = new System.Collections.Generic.List<additionalInformation>();
            this.containersField = new System.Collections.Generic.List<string>();
            this.authorisationHoldersField = new System.Collections.Generic.List<authorisationHolder>();
            this.guaranteesField = new System.Collections.Generic.List<guarantee>();
            this.representativeField = new partyType();
            this.declarantField = new partyType();
            this.importerField = new partyType();
            this.exporterField = new partyType();
        }
        #endregion

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string localReferenceNumber
        {
            get
            {
                return this.localReferenceNumberField;
            }
            set
            {
                this.localReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string reasonForAmendment
        {
            get
            {
                return this.reasonForAmendmentField;
            }
            set
            {
                this.reasonForAmendmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string declarationType
        {
            get
            {
                return this.declarationTypeField;
            }
            set
            {
                this.declarationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string traderReference
        {
            get
            {
                return this.traderReferenceField;
            }
            set
            {
                this.traderReferenceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public partyType exporter
        {
            get
            {
                return this.exporterField;
            }
            set
            {
                this.exporterField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public partyType importer
        {
            get
            {
                return this.importerField;
            }
            set
            {
                this.importerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public partyType declarant
        {
            get
            {
                return this.declarantField;
            }
            set
            {
                this.declarantField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public partyType representative
        {
            get
            {
                return this.representativeField;
            }
            set
            {
                this.representativeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 8)]
        public string totalPackages
        {
            get
            {
                return this.totalPackagesField;
            }
            set
            {
                this.totalPackagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 9)]
        public string representativeStatus
        {
            get
            {
                return this.representativeStatusField;
            }
            set
            {
                this.representativeStatusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string dispatchCountry
        {
            get
            {
                return this.dispatchCountryField;
            }
            set
            {
                this.dispatchCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 11)]
        public string arrivalTransportType
        {
            get
            {
                return this.arrivalTransportTypeField;
            }
            set
            {
                this.arrivalTransportTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string arrivalTransportIdentity
        {
            get
            {
                return this.arrivalTransportIdentityField;
            }
            set
            {
                this.arrivalTransportIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 13)]
        public string borderTransportMode
        {
            get
            {
                return this.borderTransportModeField;
            }
            set
            {
                this.borderTransportModeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string goodsLocationCountry
        {
            get
            {
                return this.goodsLocationCountryField;
            }
            set
            {
                this.goodsLocationCountryField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string goodsLocationType
        {
            get
            {
                return this.goodsLocationTypeField;
            }
            set
            {
                this.goodsLocationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string goodsLocationQualifier
        {
            get
            {
                return this.goodsLocationQualifierField;
            }
            set
            {
                this.goodsLocationQualifierField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string goodsLocationIdentification
        {
            get
            {
                return this.goodsLocationIdentificationField;
            }
            set
            {
                this.goodsLocationIdentificationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 18)]
        public string firstDefermentNumber
        {
            get
            {
                return this.firstDefermentNumberField;
            }
            set
            {
                this.firstDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 19)]
        public string secondDefermentNumber
        {
            get
            {
                return this.secondDefermentNumberField;
            }
            set
            {
                this.secondDefermentNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public string warehouseType
        {
            get
            {
                return this.warehouseTypeField;
            }
            set
            {
                this.warehouseTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string warehouseIdentity
        {
            get
            {
                return this.warehouseIdentityField;
            }
            set
            {
                this.warehouseIdentityField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public string warehouseSiteShortCode
        {
            get
            {
                return this.warehouseSiteShortCodeField;
            }
            set
            {
                this.warehouseSiteShortCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public string supervisingOffice
        {
            get
            {
                return this.supervisingOfficeField;
            }
            set
            {
                this.supervisingOfficeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public string presentationOffice
        {
            get
            {
                return this.presentationOfficeField;
            }
            set
            {
                this.presentationOfficeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 25)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<guarantee> guarantees
        {
            get
            {
                return this.guaranteesField;
            }
            set
            {
                this.guaranteesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 26)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<authorisationHolder> authorisationHolders
        {
            get
            {
                return this.authorisationHoldersField;
            }
            set
            {
                this.authorisationHoldersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 27)]
        [System.Xml.Serialization.XmlArrayItemAttribute("container", IsNullable = false)]
        public System.Collections.Generic.List<string> containers
        {
            get
            {
                return this.containersField;
            }
            set
            {
                this.containersField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 28)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<additionalInformation> aiStatements
        {
            get
            {
                return this.aiStatementsField;
            }
            set
            {
                this.aiStatementsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 29)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public System.Collections.Generic.List<previousDocument> previousDocuments
        {
            get
            {
                return this.previousDocumentsField;
            }
            set
            {
                this.previousDocumentsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public string invoiceCurrency
        {
            get
            {
                return this.invoiceCurrencyField;
            }
            set
            {
                this.invoiceCurrencyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public double invoiceAmount
        {
            get
            {
                return this.invoiceAmountField;
            }
            set
            {
                this.invoiceAmountField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceAmountSpecified
        {
            get
            {
                return this.invoiceAmountFieldSpecified;
            }
            set
            {
                this.invoiceAmountFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer", Order = 32)]
        public string inlandTransportMode
        {
            get
            {
                return this.inlandTransportModeField;
            }
            set
            {
                this.inlandTransportModeField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 33)]
        [System.Xml.Serialization.XmlArrayItemAttribute("additionalFiscalReference", IsNullable = false)]
        public System.Collections.Generic.List<fiscalReference> additionalFiscalReferences
        {
            get
            {
                return this.additionalFiscalReferencesField;
            }
            set
            {
                this.additionalFiscalReferencesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        public cdsImportClearanceRequestDeclarationItemUpdate item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        #region Interface Implementation

        public string LocalReferenceNumber => localReferenceNumber;

        public string DeclarationUcr => GetPreviousDocumentReferenceValueByType("DCR");

        public string DeclarationUcrPartNumber => GetPreviousDocumentReferenceValueByType("DCS");

        public string MasterUcr => GetPreviousDocumentReferenceValueByType("MCR");

        public string DeclarationType => declarationType;

        public string ReasonForAmendment => reasonForAmendment;

        public bool AreAnyItemsBeingDeleted => false;

        public IList<int> GetItemNumbers() => new List<int> { 1 };
        #endregion
        #region Private Methods
        private string GetPreviousDocumentReferenceValueByType(string type)
        {
            if (previousDocuments == null)
                return null;

            return previousDocuments.FirstOrDefault(x => type.Equals(x.type, StringComparison.OrdinalIgnoreCase))?.reference;
        }
        #endregion
    }
}
