using System;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace CYRETIX.Sequoia.Api.Common.Domain {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/Worksheet")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/Worksheet", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class worksheet {
        
        private worksheetWorksheetType worksheetTypeField;

        private string worksheetReferenceField;

        private int worksheetStatusField;

        private accountIdentityType customerField;

        private string invoiceNumberField;

        private string purchaseOrderNumberField;

        private System.Nullable<System.DateTime> shipmentDateField;

        private bool shipmentDateFieldSpecified;

        private string shipmentMasterField;

        private string shipmentHouseField;

        private System.Nullable<System.DateTime> finalisedField;

        private bool finalisedFieldSpecified;

        private string transportIdentityField;

        private string sourceDataLocationField;

        private string incoTermField;

        private string incoTermLocationField;

        private userCredential createdByField;

        private userCredential modifiedByField;

        private string warehouseIdentityField;

        private string warehouseSiteField;

        private string supplierShortCodeField;

        private bool ignoreProductCatalogueField;

        private bool ignoreProductCatalogueFieldSpecified;

        private double netMassField;

        private bool autoPopulateTaxLinesOnDeclaration;

        private bool netMassFieldSpecified;

        private System.Collections.Generic.List<object> worksheetRows;

        public worksheet() {
            this.worksheetRows = new System.Collections.Generic.List<object>();
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=0, ElementName="worksheetType")]
        public worksheetWorksheetType WorksheetType {
            get {
                return this.worksheetTypeField;
            }
            set {
                this.worksheetTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, ElementName="worksheetReference")]
        public string WorksheetReference {
            get {
                return this.worksheetReferenceField;
            }
            set {
                this.worksheetReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, ElementName="worksheetStatus")]
        public int WorksheetStatus {
            get {
                return this.worksheetStatusField;
            }
            set {
                this.worksheetStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, ElementName="customer")]
        public accountIdentityType Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, ElementName="invoiceNumber")]
        public string InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, ElementName="purchaseOrderNumber")]
        public string PurchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, ElementName="shipmentDate")]
        public System.Nullable<System.DateTime> ShipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="shipmentDateSpecified")]
        public bool ShipmentDateSpecified {
            get {
                return this.shipmentDateFieldSpecified;
            }
            set {
                this.shipmentDateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, ElementName="shipmentMaster")]
        public string ShipmentMaster {
            get {
                return this.shipmentMasterField;
            }
            set {
                this.shipmentMasterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8, ElementName="shipmentHouse")]
        public string ShipmentHouse {
            get {
                return this.shipmentHouseField;
            }
            set {
                this.shipmentHouseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9, ElementName="finalised")]
        public System.Nullable<System.DateTime> Finalised {
            get {
                return this.finalisedField;
            }
            set {
                this.finalisedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="finalisedSpecified")]
        public bool FinalisedSpecified {
            get {
                return this.finalisedFieldSpecified;
            }
            set {
                this.finalisedFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10, ElementName="transportIdentity")]
        public string TransportIdentity {
            get {
                return this.transportIdentityField;
            }
            set {
                this.transportIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11, ElementName="sourceDataLocation")]
        public string SourceDataLocation {
            get {
                return this.sourceDataLocationField;
            }
            set {
                this.sourceDataLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12, ElementName="incoTerm")]
        public string IncoTerm {
            get {
                return this.incoTermField;
            }
            set {
                this.incoTermField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13, ElementName="incoTermLocation")]
        public string IncoTermLocation {
            get {
                return this.incoTermLocationField;
            }
            set {
                this.incoTermLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14, ElementName="createdBy")]
        public userCredential CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15, ElementName="modifiedBy")]
        public userCredential ModifiedBy {
            get {
                return this.modifiedByField;
            }
            set {
                this.modifiedByField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16, ElementName="warehouseIdentity")]
        public string WarehouseIdentity {
            get {
                return this.warehouseIdentityField;
            }
            set {
                this.warehouseIdentityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17, ElementName="warehouseSite")]
        public string WarehouseSite {
            get {
                return this.warehouseSiteField;
            }
            set {
                this.warehouseSiteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18, ElementName="supplierShortCode")]
        public string SupplierShortCode {
            get {
                return this.supplierShortCodeField;
            }
            set {
                this.supplierShortCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19, ElementName="ignoreProductCatalogue")]
        public bool IgnoreProductCatalogue {
            get {
                return this.ignoreProductCatalogueField;
            }
            set {
                this.ignoreProductCatalogueField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=20, ElementName="autoPopulateTaxLinesOnDeclaration")]
        public bool AutoPopulateTaxLinesOnDeclaration {
            get {
                return this.autoPopulateTaxLinesOnDeclaration;
            }
            set {
                this.autoPopulateTaxLinesOnDeclaration = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21, ElementName="netMass")]
        public double NetMass {
            get {
                return this.netMassField;
            }
            set {
                this.netMassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="netMassSpecified")]
        public bool NetMassSpecified {
            get {
                return this.netMassFieldSpecified;
            }
            set {
                this.netMassFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("exportWorksheetRow", typeof(exportRow), Order=22)]
        [System.Xml.Serialization.XmlElementAttribute("importWorksheetRow", typeof(importRow), Order=22)]
        public System.Collections.Generic.List<object> WorksheetRows {
            get {
                return this.worksheetRows;
            }
            set {
                this.worksheetRows = value;
            }
        }
    }
}
