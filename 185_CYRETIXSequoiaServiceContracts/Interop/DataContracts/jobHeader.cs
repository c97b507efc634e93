namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("jobHeader", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class jobHeader {
        
        private string jobReferenceField;
        
        private string jobTypeField;
        
        private account customerField;
        
        private account consigneeField;
        
        private account shipperField;
        
        private unLocation destinationPortField;
        
        private unLocation originPortField;
        
        private string packagesField;
        
        private float grossWeightField;
        
        private bool grossWeightFieldSpecified;
        
        private string goodsDescriptionField;
        
        private communityTransit communityTransitField;
        
        private string uniqueConsignmentReferenceField;
        
        private System.Collections.Generic.List<reference> externalJobReferencesField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string jobReference {
            get {
                return this.jobReferenceField;
            }
            set {
                this.jobReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string jobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public account customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public account consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public account shipper {
            get {
                return this.shipperField;
            }
            set {
                this.shipperField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public unLocation destinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public unLocation originPort {
            get {
                return this.originPortField;
            }
            set {
                this.originPortField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=7)]
        public string packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public float grossWeight {
            get {
                return this.grossWeightField;
            }
            set {
                this.grossWeightField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool grossWeightSpecified {
            get {
                return this.grossWeightFieldSpecified;
            }
            set {
                this.grossWeightFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string goodsDescription {
            get {
                return this.goodsDescriptionField;
            }
            set {
                this.goodsDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public communityTransit communityTransit {
            get {
                return this.communityTransitField;
            }
            set {
                this.communityTransitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string uniqueConsignmentReference {
            get {
                return this.uniqueConsignmentReferenceField;
            }
            set {
                this.uniqueConsignmentReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("externalJobReference", IsNullable=false)]
        public System.Collections.Generic.List<reference> externalJobReferences {
            get {
                return this.externalJobReferencesField;
            }
            set {
                this.externalJobReferencesField = value;
            }
        }
    }
}
