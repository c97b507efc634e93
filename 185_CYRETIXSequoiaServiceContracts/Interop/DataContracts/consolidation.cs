namespace CYRETIX.Sequoia.Service.Contracts.Interop.DataContracts
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation")]
    [System.Xml.Serialization.XmlRootAttribute("consolidation", Namespace="cyretix.org.uk/Sequoia/CustomsExportCreation", IsNullable=true)]
    public class consolidation {
        
        private string consolidationReferenceField;
        
        private account consignorField;
        
        private account consigneeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string consolidationReference {
            get {
                return this.consolidationReferenceField;
            }
            set {
                this.consolidationReferenceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public account consignor {
            get {
                return this.consignorField;
            }
            set {
                this.consignorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public account consignee {
            get {
                return this.consigneeField;
            }
            set {
                this.consigneeField = value;
            }
        }
    }
}
