using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Declaration
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsImportEidrDeclarationUpdate")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsImportEidrDeclarationUpdate", IsNullable=false)]
    public class cdsImportEidrDeclarationUpdate : ICdsDeclarationUpdate {
        
        private string localReferenceNumberField;
        
        private string reasonForAmendmentField;
        
        private string declarationTypeField;
        
        private string traderReferenceField;
        
        private string importerEoriField;
        
        private string personPresentingEoriField;
        
        private string representativeEoriField;
        
        private string representativeStatusField;
        
        private string arrivalTransportTypeField;
        
        private string arrivalTransportIdentityField;
        
        private string borderTransportModeField;
        
        private string goodsLocationCountryField;
        
        private string goodsLocationTypeField;
        
        private string goodsLocationQualifierField;
        
        private string goodsLocationIdentificationField;
        
        private string warehouseTypeField;
        
        private string warehouseIdentityField;
        
        private string warehouseSiteShortCodeField;
        
        private string supervisingOfficeField;
        
        private string presentationOfficeField;
        
        private List<authorisationHolder> authorisationHoldersField;
        
        private List<string> containersField;
        
        private List<additionalInformation> aiStatementsField;

        private List<previousDocument> previousDocumentsField;
        
        private cdsImportEidrDeclarationItemUpdate itemField;

        public cdsImportEidrDeclarationUpdate()
        {
            this.itemField = new cdsImportEidrDeclarationItemUpdate();
            this.previousDocumentsField = new List<previousDocument>();
            this.aiStatementsField = new List<additionalInformation>();
            this.containersField = new List<string>();
            this.authorisationHoldersField = new List<authorisationHolder>();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string localReferenceNumber {
            get {
                return this.localReferenceNumberField;
            }
            set {
                this.localReferenceNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string reasonForAmendment {
            get {
                return this.reasonForAmendmentField;
            }
            set {
                this.reasonForAmendmentField = value;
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
        public string traderReference {
            get {
                return this.traderReferenceField;
            }
            set {
                this.traderReferenceField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string importerEori {
            get {
                return this.importerEoriField;
            }
            set {
                this.importerEoriField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string personPresentingEori {
            get {
                return this.personPresentingEoriField;
            }
            set {
                this.personPresentingEoriField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string representativeEori {
            get {
                return this.representativeEoriField;
            }
            set {
                this.representativeEoriField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=7)]
        public string representativeStatus {
            get {
                return this.representativeStatusField;
            }
            set {
                this.representativeStatusField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string arrivalTransportType {
            get {
                return this.arrivalTransportTypeField;
            }
            set {
                this.arrivalTransportTypeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string arrivalTransportIdentity {
            get {
                return this.arrivalTransportIdentityField;
            }
            set {
                this.arrivalTransportIdentityField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string borderTransportMode {
            get {
                return this.borderTransportModeField;
            }
            set {
                this.borderTransportModeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string goodsLocationCountry {
            get {
                return this.goodsLocationCountryField;
            }
            set {
                this.goodsLocationCountryField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string goodsLocationType {
            get {
                return this.goodsLocationTypeField;
            }
            set {
                this.goodsLocationTypeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string goodsLocationQualifier {
            get {
                return this.goodsLocationQualifierField;
            }
            set {
                this.goodsLocationQualifierField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string goodsLocationIdentification {
            get {
                return this.goodsLocationIdentificationField;
            }
            set {
                this.goodsLocationIdentificationField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string warehouseType {
            get {
                return this.warehouseTypeField;
            }
            set {
                this.warehouseTypeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string warehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string supervisingOffice {
            get {
                return this.supervisingOfficeField;
            }
            set {
                this.supervisingOfficeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string presentationOffice {
            get {
                return this.presentationOfficeField;
            }
            set {
                this.presentationOfficeField = value;
            }
        }
        

        [System.Xml.Serialization.XmlArrayAttribute(Order=20)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<authorisationHolder> authorisationHolders {
            get {
                return this.authorisationHoldersField;
            }
            set {
                this.authorisationHoldersField = value;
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
        public List<additionalInformation> aiStatements {
            get {
                return this.aiStatementsField;
            }
            set {
                this.aiStatementsField = value;
            }
        }
        

        [System.Xml.Serialization.XmlArrayAttribute(Order=23)]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public List<previousDocument> previousDocuments {
            get {
                return this.previousDocumentsField;
            }
            set {
                this.previousDocumentsField = value;
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public cdsImportEidrDeclarationItemUpdate item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        public string LocalReferenceNumber =>
            this.localReferenceNumber;

        public string DeclarationUcr => 
            this.GetPreviousDocumentReferenceValueByType("DCR");

        public string DeclarationUcrPartNumber => 
            this.GetPreviousDocumentReferenceValueByType("DCS");

        public string MasterUcr => 
            this.GetPreviousDocumentReferenceValueByType("MCR");

        public string DeclarationType => 
            this.declarationType;

        public string ReasonForAmendment => 
            this.reasonForAmendment;

        public bool AreAnyItemsBeingDeleted => 
            false;

        public IList<int> GetItemNumbers() =>
            new List<int> { 1 };

        private string GetPreviousDocumentReferenceValueByType(string type) =>
            this.previousDocuments?
                .FirstOrDefault(x =>
                    type.Equals(x.type, StringComparison.OrdinalIgnoreCase))?.reference;
    }
}
