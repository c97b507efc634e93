#pragma warning disable 1591

namespace CYRETIX.Sequoia.Api {
    using System.Xml.Serialization;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using System;
    using System.Collections.Generic;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsWorksheet")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/CdsWorksheet", IsNullable=false)]
    public partial class cdsWorksheet {
        
        private cdsWorksheetWorksheetType worksheetTypeField;
        
        private string worksheetReferenceField;
        
        private accountIdentityType customerField;
        
        private string invoiceNumberField;
        
        private string purchaseOrderNumberField;
        
        private System.DateTime shipmentDateField;
        
        private bool shipmentDateFieldSpecified;
        
        private string shipmentMasterField;
        
        private string shipmentHouseField;
        
        private string transportIdentityField;
        
        private string deliveryTermsField;
        
        private cdsWorksheetDeliveryTermsLocation deliveryTermsLocationField;
        
        private string warehouseField;
        
        private string warehouseSiteShortCodeField;
        
        private accountIdentityType supplierField;
        
        private bool ignoreProductCatalogueField;
        
        private bool ignoreProductCatalogueFieldSpecified;
        
        private double netMassField;
        
        private bool netMassFieldSpecified;
        
        private double grossMassField;
        
        private bool grossMassFieldSpecified;
        
        private System.Collections.Generic.List<object> itemsField;
        
        public cdsWorksheet() {
            this.itemsField = new System.Collections.Generic.List<object>();
            this.supplierField = new accountIdentityType();
            this.deliveryTermsLocationField = new cdsWorksheetDeliveryTermsLocation();
            this.customerField = new accountIdentityType();
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public cdsWorksheetWorksheetType worksheetType {
            get {
                return this.worksheetTypeField;
            }
            set {
                this.worksheetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string worksheetReference {
            get {
                return this.worksheetReferenceField;
            }
            set {
                this.worksheetReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public accountIdentityType customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string purchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime shipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipmentDateSpecified {
            get {
                return this.shipmentDateFieldSpecified;
            }
            set {
                this.shipmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string shipmentMaster {
            get {
                return this.shipmentMasterField;
            }
            set {
                this.shipmentMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string shipmentHouse {
            get {
                return this.shipmentHouseField;
            }
            set {
                this.shipmentHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string transportIdentity {
            get {
                return this.transportIdentityField;
            }
            set {
                this.transportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string deliveryTerms {
            get {
                return this.deliveryTermsField;
            }
            set {
                this.deliveryTermsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public cdsWorksheetDeliveryTermsLocation deliveryTermsLocation {
            get {
                return this.deliveryTermsLocationField;
            }
            set {
                this.deliveryTermsLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string warehouseSiteShortCode {
            get {
                return this.warehouseSiteShortCodeField;
            }
            set {
                this.warehouseSiteShortCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public accountIdentityType supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool ignoreProductCatalogue {
            get {
                return this.ignoreProductCatalogueField;
            }
            set {
                this.ignoreProductCatalogueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ignoreProductCatalogueSpecified {
            get {
                return this.ignoreProductCatalogueFieldSpecified;
            }
            set {
                this.ignoreProductCatalogueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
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
        
        [System.Xml.Serialization.XmlElementAttribute("exportWorksheetRow", typeof(cdsWorksheetExportRow), Order=17)]
        [System.Xml.Serialization.XmlElementAttribute("importWorksheetRow", typeof(cdsWorksheetImportRow), Order=17)]
        public System.Collections.Generic.List<object> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/CdsWorksheet")]
    public partial class cdsWorksheetDeliveryTermsLocation {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("countryAndLocation", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("unlocode", typeof(unLocation), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
}
