using System.Xml.Serialization;
namespace CYRETIX.Sequoia.Api.Common.Domain
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="cyretix.org.uk/Sequoia/ConsolidationAmendment")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="cyretix.org.uk/Sequoia/ConsolidationAmendment", IsNullable=false)]
    public partial class consolidationAmendment {
        
        private string consolidationReferenceField;
        
        private string internalReferenceField;
        
        private object itemField;
        
        private unLocation originPortField;
        
        private unLocation destinationPortField;
        
        private account consignorField;
        
        private account consigneeField;
        
        private string notesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string consolidationReference {
            get {
                return this.consolidationReferenceField;
            }
            set {
                this.consolidationReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string internalReference {
            get {
                return this.internalReferenceField;
            }
            set {
                this.internalReferenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("air", typeof(airConsolidation), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("ocean", typeof(oceanConsolidation), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("roadExport", typeof(roadExportConsolidation), Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("roadImport", typeof(roadImportConsolidation), Order=2)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public unLocation originPort {
            get {
                return this.originPortField;
            }
            set {
                this.originPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public unLocation destinationPort {
            get {
                return this.destinationPortField;
            }
            set {
                this.destinationPortField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public account consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public account consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }

    public class ConsolidationIdentifier
    {
    }
}
